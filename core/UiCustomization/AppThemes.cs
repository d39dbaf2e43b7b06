using System;
using System.Collections.Generic;
using System.Linq;
using Peltafen.Compliance.Configuration.Dto;

namespace Peltafen.Compliance.UiCustomization
{
    public static class AppThemes
    {
        /// <summary>
        /// One entry per skin of Themes.AppThemes; ColorScheme is its lower-cased name.
        /// </summary>
        public static readonly List<ThemeSettingsDto> AllThemes = Enum.GetValues<Themes.AppThemes>()
            .Select(theme => new ThemeSettingsDto { ColorScheme = theme.ToString().ToLowerInvariant() })
            .ToList();
    }
}

/*
 * Top-level bundle of theme options that holds both section objects and parallel Settings-suffixed
 * ones of the same types, such as Layout and LayoutSettings.
 */
using System.Collections.Generic;

namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeSettingsDto
    {
        public string Theme { get; set; }

        public string ColorScheme { get; set; }

        public string HtmlClass { get; set; }

        public string HeaderLogoEditionLabelColor { get; set; }

        public string ConfigType { get; set; }

        public bool DarkMode { get; set; }

        public bool FixedPageHeader { get; set; }

        /// <summary>
        /// Layout, Menu and ColorSchemes start as new objects. LayoutSettings, Header,
        /// HeaderSettings, MenuSettings, Footer, SubHeader and BaseSettings start null.
        /// </summary>
        public ThemeLayoutSettingsDto Layout { get; set; } = new ThemeLayoutSettingsDto();

        public ThemeLayoutSettingsDto LayoutSettings { get; set; }

        public ThemeHeaderSettingsDto Header { get; set; }

        public ThemeHeaderSettingsDto HeaderSettings { get; set; }

        public ThemeMenuSettingsDto Menu { get; set; } = new ThemeMenuSettingsDto();

        public ThemeMenuSettingsDto MenuSettings { get; set; }

        public ThemeFooterSettingsDto Footer { get; set; }

        public ThemeSubHeaderSettingsDto SubHeader { get; set; }

        public ThemeBaseSettingsDto BaseSettings { get; set; }

        public List<string> ColorSchemes { get; set; } = new List<string>();

        /// <summary>
        /// Theme8 and Theme9 nest this same type and start null; creating them in an initializer
        /// would recurse without end during construction.
        /// </summary>
        public ThemeSettingsDto Theme8 { get; set; }

        public ThemeSettingsDto Theme9 { get; set; }
    }
}

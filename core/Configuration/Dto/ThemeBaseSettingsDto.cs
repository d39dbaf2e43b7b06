/*
 * Groups a theme's name and two skins with nested layout, header, menu and footer sections, all
 * null until set.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeBaseSettingsDto
    {
        public string Theme { get; set; }

        public string AsideSkin { get; set; }

        public string HeaderSkin { get; set; }

        public ThemeLayoutSettingsDto Layout { get; set; }

        public ThemeHeaderSettingsDto Header { get; set; }

        public ThemeMenuSettingsDto Menu { get; set; }

        public ThemeFooterSettingsDto Footer { get; set; }
    }
}

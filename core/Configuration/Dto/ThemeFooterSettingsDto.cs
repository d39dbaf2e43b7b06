/*
 * Carries footer options: FixedFooter, Fixed and DesktopFixed are separate flags starting false,
 * and the skin and style strings start null.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeFooterSettingsDto
    {
        public bool FixedFooter { get; set; }

        public bool Fixed { get; set; }

        public bool DesktopFixed { get; set; }

        public bool FluidDesktop { get; set; }

        public string FooterSkin { get; set; }

        public string Style { get; set; }

        public string FooterStyle { get; set; }
    }
}

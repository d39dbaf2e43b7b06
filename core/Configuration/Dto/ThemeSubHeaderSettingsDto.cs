/*
 * Carries sub-header options: fixed flags for general, desktop and mobile, plus skin, style and
 * width strings.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeSubHeaderSettingsDto
    {
        public bool FixedSubHeader { get; set; }

        public bool DesktopFixed { get; set; }

        public bool MobileFixed { get; set; }

        public string SubHeaderSkin { get; set; }

        public string Style { get; set; }

        public string Width { get; set; }
    }
}

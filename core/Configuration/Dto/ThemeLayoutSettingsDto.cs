/*
 * Carries layout options: four strings, five flags, an int SkinId that starts at zero, and a
 * Desktop object.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeLayoutSettingsDto
    {
        public string LayoutType { get; set; }

        public string Width { get; set; }

        public string GutterWidth { get; set; }

        public string Layout { get; set; }

        public bool DarkMode { get; set; }

        public bool WideLayout { get; set; }

        public bool FixedHeader { get; set; }

        public bool MinifiedLeftAside { get; set; }

        public bool FixedLeftAside { get; set; }

        public int SkinId { get; set; }

        /// <summary>
        /// Created eagerly, so layout.Desktop.Fluid.Lemin can be read on a new instance without
        /// null checks.
        /// </summary>
        public ThemeLayoutDesktopSettingsDto Desktop { get; set; } = new ThemeLayoutDesktopSettingsDto();
    }
}

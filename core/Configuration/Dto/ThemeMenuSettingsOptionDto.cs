/*
 * Holds one device's menu options: hover and display flags, submenu toggle mode and skin.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeMenuSettingsOptionDto
    {
        public bool HoverableMenu { get; set; }

        public bool Display { get; set; }

        public string SubmenuToggle { get; set; }

        public string Skin { get; set; }
    }
}

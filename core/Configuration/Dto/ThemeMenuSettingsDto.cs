/*
 * Carries aside and menu options as fifteen boolean flags, six strings, and separate desktop and
 * mobile option objects. Flags start false, while the strings and option objects start null.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeMenuSettingsDto
    {
        public bool HorizontalMenu { get; set; }

        public bool AllowAsideMinimizing { get; set; }

        public bool DefaultMinimizedAside { get; set; }

        public bool HideOtherSubmenus { get; set; }

        public bool Minimize { get; set; }

        public bool Hoverable { get; set; }

        public bool Suspended { get; set; }

        public bool DisplayCloseButton { get; set; }

        public bool DisplayArrow { get; set; }

        public bool AsideMinimizeDefault { get; set; }

        public bool AsideSelfMinimizeToggle { get; set; }

        public bool DefaultMinimizedMenu { get; set; }

        public bool DisplayToggleInMenu { get; set; }

        public bool DefaultMinimizedLeftMenu { get; set; }

        public bool HoverableMenuDropdown { get; set; }

        public string AsideSkin { get; set; }

        /// <summary>
        /// AutoHideSubmenu and DropdownSubmenu are strings because their setting defaults are the
        /// word default, not true or false.
        /// </summary>
        public string AutoHideSubmenu { get; set; }

        public string DropdownSubmenu { get; set; }

        public string Theme { get; set; }

        public string Skin { get; set; }

        /// <summary>
        /// A string, as are the Theme10 and Theme11 MenuDropdown settings that default to 0, so
        /// their values can be copied without parsing.
        /// </summary>
        public string MenuDropdown { get; set; }

        public ThemeMenuSettingsOptionDto DesktopOptions { get; set; }

        public ThemeMenuSettingsOptionDto MobileOptions { get; set; }
    }
}

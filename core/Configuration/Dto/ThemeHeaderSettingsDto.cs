/*
 * Carries header options as nine boolean flags, six strings and two ThemeHeaderMenuDto objects.
 * Flags start false and everything else starts null, so readers of MobileOptions or HeaderMenu
 * must check for null.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeHeaderSettingsDto
    {
        public bool DesktopFixedHeader { get; set; }

        public bool MobileFixedHeader { get; set; }

        public bool AllowMinimizeDesktopHeaderOnScroll { get; set; }

        public bool HideTopBarWhenMinimized { get; set; }

        public bool ShowProgressBar { get; set; }

        public bool MobileFixedHeaderAsidePush { get; set; }

        public bool FixedHeader { get; set; }

        public bool SearchActive { get; set; }

        public bool HeaderSelfDisplay { get; set; }

        public string HeaderSkin { get; set; }

        /// <summary>
        /// A string here, matching the setting default of the word default, while
        /// AllowMinimizeDesktopHeaderOnScroll above is a bool.
        /// </summary>
        public string MinimizeDesktopHeaderOnScroll { get; set; }

        public string SelfMinimizeDesktopHeader { get; set; }

        public string Skin { get; set; }

        public string HeaderMenuPosition { get; set; }

        public string DesktopSearchType { get; set; }

        public ThemeHeaderMenuDto MobileOptions { get; set; }

        public ThemeHeaderMenuDto HeaderMenu { get; set; }
    }
}

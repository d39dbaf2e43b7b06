/*
 * Gives each setting one constant name, so callers and AppSettingProvider share a single spelling.
 * The nested classes only group constants, and each string mirrors its path: App, then the class
 * path, then the member. For example, Ui.Theme4.Header.Skin holds
 * App.UiManagement.Theme4.Header.Skin. Being const, the strings are copied into every assembly
 * that uses them at compile time, so changing one requires those assemblies to be rebuilt.
 */
namespace Peltafen.Compliance.Configuration
{
    /// <summary>
    /// Names of the settings; AppSettingProvider defines each of them.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Holds the single user-management key, which AppSettingProvider defaults to
        /// AppConsts.DefaultTheme.
        /// </summary>
        public static class UserManagement
        {
            /// <summary>
            /// Lives outside UiManagement, so its string starts with App.UserManagement rather than
            /// App.UiManagement.
            /// </summary>
            public const string SelectedThemeName = "App.UserManagement.SelectedThemeName";
        }

        /// <summary>
        /// The top-level constants and the Layout to LeftAside classes carry no theme segment,
        /// while each ThemeN class adds one. A leaf such as AsideSkin therefore appears under
        /// several classes with different strings.
        /// </summary>
        public static class UiManagement
        {
            /// <summary>
            /// Theme, BaseTheme and UserManagement.SelectedThemeName all default to
            /// AppConsts.DefaultTheme, yet they are three separately stored keys.
            /// </summary>
            public const string Theme = "App.UiManagement.Theme";
            public const string BaseTheme = "App.UiManagement.BaseTheme";
            /// <summary>
            /// These four skins all default to light in AppSettingProvider.
            /// </summary>
            public const string HeaderSkin = "App.UiManagement.HeaderSkin";
            public const string SideMenuSkin = "App.UiManagement.SideMenuSkin";
            public const string SubHeaderSkin = "App.UiManagement.SubHeaderSkin";
            public const string FooterSkin = "App.UiManagement.FooterSkin";

            // The default theme's own settings
            public const string AsideMinimizeDefault = "App.UiManagement.AsideMinimizeDefault";
            /// <summary>
            /// A boolean stored as the text false by default, like DefaultMinimizedMenu below.
            /// </summary>
            public const string AsideSelfMinimizeToggle = "App.UiManagement.AsideSelfMinimizeToggle";
            public const string DefaultMinimizedMenu = "App.UiManagement.DefaultMinimizedMenu";
            public const string AsideMenuHover = "App.UiManagement.AsideMenuHover";
            /// <summary>
            /// AsideSubMenuToggle and MobileAsideSubMenuToggle both default to accordion.
            /// </summary>
            public const string AsideSubMenuToggle = "App.UiManagement.AsideSubMenuToggle";
            public const string MobileAsideMenu = "App.UiManagement.MobileAsideMenu";
            public const string MobileAsideSubMenuToggle = "App.UiManagement.MobileAsideSubMenuToggle";
            /// <summary>
            /// MobileAsideSkin is the only skin key in this class whose default is dark.
            /// </summary>
            public const string MobileAsideSkin = "App.UiManagement.MobileAsideSkin";
            public const string MobileHeaderSkin = "App.UiManagement.MobileHeaderSkin";
            public const string DesktopTopMenuAsideSkin = "App.UiManagement.DesktopTopMenuAsideSkin";
            public const string DesktopTopMenuHeaderDisplayMode = "App.UiManagement.DesktopTopMenuHeaderDisplayMode";
            public const string DesktopTopMenuHeaderSkin = "App.UiManagement.DesktopTopMenuHeaderSkin";
            /// <summary>
            /// DesktopMenuType and DesktopTopMenuHeaderDisplayMode default to the literal word
            /// default.
            /// </summary>
            public const string DesktopMenuType = "App.UiManagement.DesktopMenuType";
            public const string SubHeaderStyle = "App.UiManagement.SubHeaderStyle";
            /// <summary>
            /// SubHeaderWidth defaults to fluid and SubHeaderStyle to solid.
            /// </summary>
            public const string SubHeaderWidth = "App.UiManagement.SubHeaderWidth";

            /// <summary>
            /// Its strings add only the class name after the prefix, as in
            /// App.UiManagement.Layout.LayoutType, which defaults to fluid.
            /// </summary>
            public static class Layout
            {
                public const string LayoutType = "App.UiManagement.Layout.LayoutType";
                /// <summary>
                /// This DarkMode, the Layout.DarkMode keys under Theme10 and Theme11, and
                /// AppUiCustomizationSettingNames.DarkMode are four separate keys, each defaulting
                /// to false.
                /// </summary>
                public const string DarkMode = "App.UiManagement.Layout.DarkMode";
            }

            public static class Header
            {
                /// <summary>
                /// DesktopFixedHeader defaults to true and MobileFixedHeader to false.
                /// </summary>
                public const string DesktopFixedHeader = "App.UiManagement.Header.DesktopFixedHeader";
                public const string MobileFixedHeader = "App.UiManagement.Header.MobileFixedHeader";
            }

            public static class Footer
            {
                public const string FixedFooter = "App.UiManagement.Footer.FixedFooter";
            }

            public static class Menu
            {
                public const string HorizontalMenu = "App.UiManagement.Menu.HorizontalMenu";
            }

            public static class SubHeader
            {
                /// <summary>
                /// FixedSubHeader defaults to true, while Footer.FixedFooter and
                /// Menu.HorizontalMenu default to false.
                /// </summary>
                public const string FixedSubHeader = "App.UiManagement.SubHeader.FixedSubHeader";
            }

            public static class LeftAside
            {
                /// <summary>
                /// Defaults to light, as do the Theme4 and Theme5 AsideSkin keys.
                /// </summary>
                public const string AsideSkin = "App.UiManagement.LeftAside.AsideSkin";
            }

            /// <summary>
            /// Theme4 and Theme5 declare the same key set and differ only in each string's theme
            /// segment, for example App.UiManagement.Theme4.Footer.Fixed against
            /// App.UiManagement.Theme5.Footer.Fixed. Adding a key to one class does not add it to
            /// the other.
            /// </summary>
            public static class Theme4
            {
                public const string AsideSkin = "App.UiManagement.Theme4.AsideSkin";
                /// <summary>
                /// HeaderSkin here and Header.Skin below are two keys, both defaulting to light.
                /// </summary>
                public const string HeaderSkin = "App.UiManagement.Theme4.HeaderSkin";

                public static class Layout
                {
                    public const string Width = "App.UiManagement.Theme4.Layout.Width";
                    /// <summary>
                    /// GutterWidth defaults to the word default, while Width defaults to fluid.
                    /// </summary>
                    public const string GutterWidth = "App.UiManagement.Theme4.Layout.GutterWidth";
                }

                public static class Header
                {
                    public const string DesktopFixedHeader = "App.UiManagement.Theme4.Header.DesktopFixedHeader";
                    /// <summary>
                    /// MinimizeDesktopHeaderOnScroll and SelfMinimizeDesktopHeader hold the word
                    /// default. AllowMinimizeDesktopHeaderOnScroll beside them is a boolean
                    /// defaulting to false.
                    /// </summary>
                    public const string MinimizeDesktopHeaderOnScroll = "App.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll";
                    public const string MobileFixedHeader = "App.UiManagement.Theme4.Header.MobileFixedHeader";
                    public const string SelfMinimizeDesktopHeader = "App.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader";
                    public const string Skin = "App.UiManagement.Theme4.Header.Skin";
                    public const string AllowMinimizeDesktopHeaderOnScroll = "App.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll";
                    public const string HideTopBarWhenMinimized = "App.UiManagement.Theme4.Header.HideTopBarWhenMinimized";
                    /// <summary>
                    /// ShowProgressBarOnPageHeader defaults to true.
                    /// </summary>
                    public const string ShowProgressBarOnPageHeader = "App.UiManagement.Theme4.Header.ShowProgressBarOnPageHeader";
                }

                public static class Menu
                {
                    public const string AllowAsideMinimizing = "App.UiManagement.Theme4.Menu.AllowAsideMinimizing";
                    /// <summary>
                    /// AutoHideSubmenu and DropdownSubmenu hold text defaulting to default; the
                    /// other three menu keys are booleans.
                    /// </summary>
                    public const string AutoHideSubmenu = "App.UiManagement.Theme4.Menu.AutoHideSubmenu";
                    public const string DefaultMinimizedAside = "App.UiManagement.Theme4.Menu.DefaultMinimizedAside";
                    public const string DropdownSubmenu = "App.UiManagement.Theme4.Menu.DropdownSubmenu";
                    public const string HideOtherSubmenus = "App.UiManagement.Theme4.Menu.HideOtherSubmenus";
                }

                public static class Footer
                {
                    public const string Fixed = "App.UiManagement.Theme4.Footer.Fixed";
                }
            }

            /// <summary>
            /// Mirrors Theme4 key for key, with Theme5 in every string, and AppSettingProvider
            /// gives both groups the same defaults.
            /// </summary>
            public static class Theme5
            {
                public const string AsideSkin = "App.UiManagement.Theme5.AsideSkin";
                public const string HeaderSkin = "App.UiManagement.Theme5.HeaderSkin";

                public static class Layout
                {
                    public const string Width = "App.UiManagement.Theme5.Layout.Width";
                    public const string GutterWidth = "App.UiManagement.Theme5.Layout.GutterWidth";
                }

                public static class Header
                {
                    public const string DesktopFixedHeader = "App.UiManagement.Theme5.Header.DesktopFixedHeader";
                    public const string MinimizeDesktopHeaderOnScroll = "App.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll";
                    public const string MobileFixedHeader = "App.UiManagement.Theme5.Header.MobileFixedHeader";
                    public const string SelfMinimizeDesktopHeader = "App.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader";
                    public const string Skin = "App.UiManagement.Theme5.Header.Skin";
                    public const string AllowMinimizeDesktopHeaderOnScroll = "App.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll";
                    public const string HideTopBarWhenMinimized = "App.UiManagement.Theme5.Header.HideTopBarWhenMinimized";
                    public const string ShowProgressBarOnPageHeader = "App.UiManagement.Theme5.Header.ShowProgressBarOnPageHeader";
                }

                public static class Menu
                {
                    public const string AllowAsideMinimizing = "App.UiManagement.Theme5.Menu.AllowAsideMinimizing";
                    public const string AutoHideSubmenu = "App.UiManagement.Theme5.Menu.AutoHideSubmenu";
                    public const string DefaultMinimizedAside = "App.UiManagement.Theme5.Menu.DefaultMinimizedAside";
                    public const string DropdownSubmenu = "App.UiManagement.Theme5.Menu.DropdownSubmenu";
                    public const string HideOtherSubmenus = "App.UiManagement.Theme5.Menu.HideOtherSubmenus";
                }

                public static class Footer
                {
                    public const string Fixed = "App.UiManagement.Theme5.Footer.Fixed";
                }
            }

            /// <summary>
            /// Theme8 and Theme9 each hold only a Theme value defaulting to light and an
            /// IsLeftAside flag defaulting to false.
            /// </summary>
            public static class Theme8
            {
                public const string Theme = "App.UiManagement.Theme8.Theme";
                public const string IsLeftAside = "App.UiManagement.Theme8.IsLeftAside";
            }

            public static class Theme9
            {
                public const string Theme = "App.UiManagement.Theme9.Theme";
                public const string IsLeftAside = "App.UiManagement.Theme9.IsLeftAside";
            }

            /// <summary>
            /// Nests Layout, Header and Menu with deeper paths, such as
            /// App.UiManagement.Theme10.Header.Search.SearchActive.
            /// </summary>
            public static class Theme10
            {
                // A class cannot declare a member of its own name, so Layout.Layout is inherited.
                public class Layout : Theme10LayoutName
                {
                    /// <summary>
                    /// Layout is declared as a non-static class because a static class cannot
                    /// derive from another class, and inheriting Theme10LayoutName is what supplies
                    /// Layout.Layout.
                    /// </summary>
                    public const string DarkMode = "App.UiManagement.Theme10.Layout.DarkMode";

                    /// <summary>
                    /// Nested static classes are allowed inside the non-static Layout, and the
                    /// Aside strings follow the same path rule.
                    /// </summary>
                    public static class Aside
                    {
                        public const string AnimateAsideMenu = "App.UiManagement.Theme10.Layout.Aside.AnimateAsideMenu";
                        /// <summary>
                        /// Defaults to 300, held as text, so readers must parse it as a number.
                        /// </summary>
                        public const string AsideMenuAnimationSpeed = "App.UiManagement.Theme10.Layout.Aside.AsideMenuAnimationSpeed";
                    }
                }

                public static class Header
                {
                    public const string FixedHeader = "App.UiManagement.Theme10.Header.FixedHeader";

                    /// <summary>
                    /// SearchActive defaults to false and DesktopSearchType to the word default.
                    /// </summary>
                    public static class Search
                    {
                        public const string SearchActive = "App.UiManagement.Theme10.Header.Search.SearchActive";
                        public const string DesktopSearchType = "App.UiManagement.Theme10.Header.Search.DesktopSearchType";
                    }
                }

                public static class Menu
                {
                    public static class LeftAside
                    {
                        public const string AsideSkin = "App.UiManagement.Theme10.Menu.LeftAside.AsideSkin";
                        public const string DefaultMinimizedLeftMenu = "App.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu";
                        public const string MenuDropdown = "App.UiManagement.Theme10.Menu.LeftAside.MenuDropdown";
                        /// <summary>
                        /// HoverableMenuDropdown exists only under Theme10; Theme11's LeftAside has
                        /// the other three keys.
                        /// </summary>
                        public const string HoverableMenuDropdown = "App.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown";
                    }
                }
            }

            /// <summary>
            /// C# lets Theme10.Layout expose this constant as Layout.Layout, because static members
            /// of a base class are reachable through a derived class's name. AppSettingProvider
            /// reads it only by that path.
            /// </summary>
            public abstract class Theme10LayoutName
            {
                /// <summary>
                /// The string reads Theme10.Layout.Layout, matching the path callers write rather
                /// than this holder's own name.
                /// </summary>
                public const string Layout = "App.UiManagement.Theme10.Layout.Layout";
            }

            /// <summary>
            /// Same shape as Theme10, without Aside, FixedHeader and HoverableMenuDropdown, and
            /// with HeaderSelfDisplay added.
            /// </summary>
            public static class Theme11
            {
                // A class cannot declare a member of its own name, so Layout.Layout is inherited.
                public class Layout : Theme11LayoutName
                {
                    /// <summary>
                    /// Follows the same non-static pattern as Theme10.Layout, inheriting Layout
                    /// from Theme11LayoutName.
                    /// </summary>
                    public const string DarkMode = "App.UiManagement.Theme11.Layout.DarkMode";
                }

                public static class Header
                {
                    /// <summary>
                    /// HeaderSelfDisplay defaults to false.
                    /// </summary>
                    public const string HeaderSelfDisplay = "App.UiManagement.Theme11.Header.HeaderSelfDisplay";

                    public static class Search
                    {
                        public const string SearchActive = "App.UiManagement.Theme11.Header.Search.SearchActive";
                        public const string DesktopSearchType = "App.UiManagement.Theme11.Header.Search.DesktopSearchType";
                    }
                }

                public static class Menu
                {
                    public static class LeftAside
                    {
                        public const string AsideSkin = "App.UiManagement.Theme11.Menu.LeftAside.AsideSkin";
                        public const string DefaultMinimizedLeftMenu = "App.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu";
                        /// <summary>
                        /// MenuDropdown defaults to 0, held as text.
                        /// </summary>
                        public const string MenuDropdown = "App.UiManagement.Theme11.Menu.LeftAside.MenuDropdown";
                    }
                }
            }

            /// <summary>
            /// Supplies Theme11.Layout.Layout through the derived class, as Theme10LayoutName does
            /// for Theme10.
            /// </summary>
            public abstract class Theme11LayoutName
            {
                public const string Layout = "App.UiManagement.Theme11.Layout.Layout";
            }
        }
    }
}

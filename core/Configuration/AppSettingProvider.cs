/*
 * Tells ABP's setting system which setting names exist and what each yields when no value is
 * stored. ABP calls GetSettingDefinitions, which builds one definition per name through the Define
 * helper. The names come from AppSettings, aliased as Ui, and from AppUiCustomizationSettingNames,
 * aliased as Names. SettingStore later saves overridden values under those same name strings. As a
 * result, a definition here, a constant there and the stored rows must all agree on the exact
 * text.
 */
using System.Collections.Generic;
using Abp.Configuration;
using Ui = Peltafen.Compliance.Configuration.AppSettings.UiManagement;
using Names = Peltafen.Compliance.Configuration.AppUiCustomizationSettingNames;

namespace Peltafen.Compliance.Configuration
{
    /// <summary>
    /// Defines every setting the UI customizers read or write, at application, tenant and user
    /// level, each with a non-null default.
    /// </summary>
    public class AppSettingProvider : SettingProvider
    {
        /// <summary>
        /// Returns a new array on each call, grouped by family: the selected theme, the shared
        /// UiManagement keys, per-theme groups for Theme4, Theme5 and Theme8 to Theme11, then the
        /// UiCustomization keys. Theme4 and Theme5 list the same eighteen keys with the same
        /// defaults, so a change meant for both has to be made in both groups.
        /// </summary>
        public override IEnumerable<SettingDefinition> GetSettingDefinitions(SettingDefinitionProviderContext context)
        {
            // Every default is text because the setting system keeps values as strings. Booleans
            // are written as true or false, and numeric ones appear as digits, such as the Theme10
            // aside animation speed of 300 and both MenuDropdown entries of 0, so code reading
            // them must parse. A key's string must stay as written in AppSettings, because
            // SettingStore matches stored rows by Name and a changed string would leave earlier
            // stored values unmatched.
            return new[]
            {
                Define(AppSettings.UserManagement.SelectedThemeName, AppConsts.DefaultTheme),

                Define(Ui.Theme, AppConsts.DefaultTheme),
                Define(Ui.BaseTheme, AppConsts.DefaultTheme),
                Define(Ui.HeaderSkin, "light"),
                Define(Ui.SideMenuSkin, "light"),
                Define(Ui.SubHeaderSkin, "light"),
                Define(Ui.FooterSkin, "light"),
                Define(Ui.AsideMinimizeDefault, "false"),
                Define(Ui.AsideSelfMinimizeToggle, "false"),
                Define(Ui.DefaultMinimizedMenu, "false"),
                Define(Ui.AsideMenuHover, "true"),
                Define(Ui.AsideSubMenuToggle, "accordion"),
                Define(Ui.MobileAsideMenu, "true"),
                Define(Ui.MobileAsideSubMenuToggle, "accordion"),
                Define(Ui.MobileAsideSkin, "dark"),
                Define(Ui.MobileHeaderSkin, "light"),
                Define(Ui.DesktopTopMenuAsideSkin, "light"),
                Define(Ui.DesktopTopMenuHeaderDisplayMode, "default"),
                Define(Ui.DesktopTopMenuHeaderSkin, "light"),
                Define(Ui.DesktopMenuType, "default"),
                Define(Ui.SubHeaderStyle, "solid"),
                Define(Ui.SubHeaderWidth, "fluid"),
                Define(Ui.Layout.LayoutType, "fluid"),
                Define(Ui.Layout.DarkMode, "false"),
                Define(Ui.Header.DesktopFixedHeader, "true"),
                Define(Ui.Header.MobileFixedHeader, "false"),
                Define(Ui.Footer.FixedFooter, "false"),
                Define(Ui.Menu.HorizontalMenu, "false"),
                Define(Ui.SubHeader.FixedSubHeader, "true"),
                Define(Ui.LeftAside.AsideSkin, "light"),

                Define(Ui.Theme4.AsideSkin, "light"),
                Define(Ui.Theme4.HeaderSkin, "light"),
                Define(Ui.Theme4.Layout.Width, "fluid"),
                Define(Ui.Theme4.Layout.GutterWidth, "default"),
                Define(Ui.Theme4.Header.DesktopFixedHeader, "true"),
                Define(Ui.Theme4.Header.MinimizeDesktopHeaderOnScroll, "default"),
                Define(Ui.Theme4.Header.MobileFixedHeader, "false"),
                Define(Ui.Theme4.Header.SelfMinimizeDesktopHeader, "default"),
                Define(Ui.Theme4.Header.Skin, "light"),
                Define(Ui.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll, "false"),
                Define(Ui.Theme4.Header.HideTopBarWhenMinimized, "false"),
                Define(Ui.Theme4.Header.ShowProgressBarOnPageHeader, "true"),
                Define(Ui.Theme4.Menu.AllowAsideMinimizing, "true"),
                Define(Ui.Theme4.Menu.AutoHideSubmenu, "default"),
                Define(Ui.Theme4.Menu.DefaultMinimizedAside, "false"),
                Define(Ui.Theme4.Menu.DropdownSubmenu, "default"),
                Define(Ui.Theme4.Menu.HideOtherSubmenus, "true"),
                Define(Ui.Theme4.Footer.Fixed, "false"),

                Define(Ui.Theme5.AsideSkin, "light"),
                Define(Ui.Theme5.HeaderSkin, "light"),
                Define(Ui.Theme5.Layout.Width, "fluid"),
                Define(Ui.Theme5.Layout.GutterWidth, "default"),
                Define(Ui.Theme5.Header.DesktopFixedHeader, "true"),
                Define(Ui.Theme5.Header.MinimizeDesktopHeaderOnScroll, "default"),
                Define(Ui.Theme5.Header.MobileFixedHeader, "false"),
                Define(Ui.Theme5.Header.SelfMinimizeDesktopHeader, "default"),
                Define(Ui.Theme5.Header.Skin, "light"),
                Define(Ui.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll, "false"),
                Define(Ui.Theme5.Header.HideTopBarWhenMinimized, "false"),
                Define(Ui.Theme5.Header.ShowProgressBarOnPageHeader, "true"),
                Define(Ui.Theme5.Menu.AllowAsideMinimizing, "true"),
                Define(Ui.Theme5.Menu.AutoHideSubmenu, "default"),
                Define(Ui.Theme5.Menu.DefaultMinimizedAside, "false"),
                Define(Ui.Theme5.Menu.DropdownSubmenu, "default"),
                Define(Ui.Theme5.Menu.HideOtherSubmenus, "true"),
                Define(Ui.Theme5.Footer.Fixed, "false"),

                Define(Ui.Theme8.Theme, "light"),
                Define(Ui.Theme8.IsLeftAside, "false"),
                Define(Ui.Theme9.Theme, "light"),
                Define(Ui.Theme9.IsLeftAside, "false"),

                Define(Ui.Theme10.Layout.Layout, "fluid"),
                Define(Ui.Theme10.Layout.DarkMode, "false"),
                Define(Ui.Theme10.Layout.Aside.AnimateAsideMenu, "false"),
                Define(Ui.Theme10.Layout.Aside.AsideMenuAnimationSpeed, "300"),
                Define(Ui.Theme10.Header.FixedHeader, "false"),
                Define(Ui.Theme10.Header.Search.SearchActive, "false"),
                Define(Ui.Theme10.Header.Search.DesktopSearchType, "default"),
                Define(Ui.Theme10.Menu.LeftAside.AsideSkin, "light"),
                Define(Ui.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu, "false"),
                Define(Ui.Theme10.Menu.LeftAside.MenuDropdown, "0"),
                Define(Ui.Theme10.Menu.LeftAside.HoverableMenuDropdown, "false"),

                Define(Ui.Theme11.Layout.Layout, "fluid"),
                Define(Ui.Theme11.Layout.DarkMode, "false"),
                Define(Ui.Theme11.Header.HeaderSelfDisplay, "false"),
                Define(Ui.Theme11.Header.Search.SearchActive, "false"),
                Define(Ui.Theme11.Header.Search.DesktopSearchType, "default"),
                Define(Ui.Theme11.Menu.LeftAside.AsideSkin, "light"),
                Define(Ui.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu, "false"),
                Define(Ui.Theme11.Menu.LeftAside.MenuDropdown, "0"),

                Define(Names.LayoutType, "fluid"),
                Define(Names.DarkMode, "false"),
                Define(Names.HeaderFixedDesktop, "true"),
                Define(Names.HeaderFixedMobile, "false"),
                Define(Names.HeaderFixedMobileAsidePush, "false"),
                Define(Names.HeaderSkin, "light"),
                Define(Names.LogoSkin, "light"),
                Define(Names.SubheaderFixedDesktop, "false"),
                Define(Names.SubheaderFixedMobile, "false"),
                Define(Names.SubheaderStyle, "solid"),
                Define(Names.AsideTheme, "light"),
                Define(Names.AsideSkin, "light"),
                Define(Names.AsideMinimize, "false"),
                Define(Names.AsideSuspended, "false"),
                Define(Names.AsideDisplayCloseButton, "false"),
                Define(Names.AsideDisplayArrow, "false"),
                Define(Names.MenuHoverable, "true"),
                Define(Names.TopMenu, "false"),
                Define(Names.FooterFixed, "false"),
                Define(Names.FooterFluid, "true"),
                Define(Names.FooterStyle, "static")
            };
        }

        /// <summary>
        /// Every entry above goes through this helper, so changing the scopes here changes them for
        /// all settings at once.
        /// </summary>
        private static SettingDefinition Define(string name, string defaultValue)
        {
            // With Application, Tenant and User combined as flags, ABP looks for a value stored
            // for the user, then the tenant, then the application, and falls back to defaultValue.
            // For example, a user who never chose a HeaderSkin, in a tenant that stored dark, gets
            // dark; with neither row stored, the user gets light.
            return new SettingDefinition(name, defaultValue,
                scopes: SettingScopes.Application | SettingScopes.Tenant | SettingScopes.User);
        }
    }
}

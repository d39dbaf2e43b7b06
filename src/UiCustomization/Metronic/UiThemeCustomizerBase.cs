/*
 * Gives the theme customizers shared access to ABP's SettingManager for reading and writing
 * look-and-feel settings. Reads are thin wrappers that resolve a value for the current session or
 * for a named tenant. Writes come in several families: one pass that copies a whole
 * ThemeSettingsDto into twenty settings, single-value writers for each level, setters with user,
 * tenant and application overloads, and a writer driven by scopes for the skin. Every write ends
 * in one of SettingManager's ChangeSettingFor… methods, and GetUiManagementSettings turns a stored
 * skin name back into settings. Apart from the injected AbpSession and UserManager, the class
 * holds no state.
 */
using System;
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Abp.Runtime.Session;
using Peltafen.Compliance.Authorization.Users;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    /// <summary>
    /// What the theme customizers share: setting reads for the current session or a tenant, and
    /// writes at user, tenant or application level. Booleans are stored as "true" or "false".
    /// </summary>
    public abstract class UiThemeCustomizerBase : ComplianceServiceBase
    {
        // The default theme's settings
        protected const string AsideMinimizeDefault = AppSettings.UiManagement.AsideMinimizeDefault;
        /// <summary>
        /// Short aliases for setting names from AppSettings.UiManagement, including names under its
        /// nested Header, SubHeader and Footer classes; subclasses and the default-theme pass below
        /// use them.
        /// </summary>
        protected const string AsideSelfMinimizeToggle = AppSettings.UiManagement.AsideSelfMinimizeToggle;
        protected const string DefaultMinimizedMenu = AppSettings.UiManagement.DefaultMinimizedMenu;
        protected const string AsideMenuHover = AppSettings.UiManagement.AsideMenuHover;
        protected const string AsideSubMenuToggle = AppSettings.UiManagement.AsideSubMenuToggle;
        protected const string MobileAsideMenu = AppSettings.UiManagement.MobileAsideMenu;
        protected const string MobileAsideSubMenuToggle = AppSettings.UiManagement.MobileAsideSubMenuToggle;
        protected const string MobileAsideSkin = AppSettings.UiManagement.MobileAsideSkin;
        protected const string MobileHeaderSkin = AppSettings.UiManagement.MobileHeaderSkin;
        protected const string DesktopTopMenuAsideSkin = AppSettings.UiManagement.DesktopTopMenuAsideSkin;
        protected const string DesktopTopMenuHeaderDisplayMode = AppSettings.UiManagement.DesktopTopMenuHeaderDisplayMode;
        protected const string DesktopTopMenuHeaderSkin = AppSettings.UiManagement.DesktopTopMenuHeaderSkin;
        /// <summary>
        /// DesktopMenuType is written as "static" or "default", worked out from the header menu
        /// position rather than copied from a settings field.
        /// </summary>
        protected const string DesktopMenuType = AppSettings.UiManagement.DesktopMenuType;
        protected const string DesktopFixedHeader = AppSettings.UiManagement.Header.DesktopFixedHeader;
        protected const string MobileFixedHeader = AppSettings.UiManagement.Header.MobileFixedHeader;
        /// <summary>
        /// Two aliases rename their target: SubHeaderFixed is SubHeader.FixedSubHeader and
        /// FooterStyle is Footer.FixedFooter. The FooterStyle setting written below therefore holds
        /// "true" or "false", not a style name.
        /// </summary>
        protected const string SubHeaderFixed = AppSettings.UiManagement.SubHeader.FixedSubHeader;
        protected const string SubHeaderStyle = AppSettings.UiManagement.SubHeaderStyle;
        protected const string SubHeaderWidth = AppSettings.UiManagement.SubHeaderWidth;
        protected const string FooterStyle = AppSettings.UiManagement.Footer.FixedFooter;

        /// <summary>
        /// Filled by property injection. ChangeStringSettingForUserAsync reads its TenantId on
        /// every call, so a null session there throws a NullReferenceException.
        /// </summary>
        public IAbpSession AbpSession { get; set; }

        public UserManager UserManager { get; set; }

        /// <summary>
        /// Another name for the base's SettingManager; reading through either reaches the same
        /// object.
        /// </summary>
        protected ISettingManager _settingsManager => SettingManager;

        /// <summary>
        /// The theme's name from the class name: Theme2UiCustomizer gives "theme2".
        /// </summary>
        protected string ThemeName => GetType().Name.Replace("UiCustomizer", "").ToLowerInvariant();

        /// <summary>
        /// Resolves the setting for the current session in ABP's order: a user value comes before a
        /// tenant value, which comes before the application value and then the default.
        /// </summary>
        protected Task<string> GetSettingValueAsync(string name)
        {
            return SettingManager.GetSettingValueAsync(name);
        }

        /// <summary>
        /// T is limited to structs, so bools, ints and enums convert here while strings go through
        /// the overload above.
        /// </summary>
        protected Task<T> GetSettingValueAsync<T>(string name) where T : struct
        {
            return SettingManager.GetSettingValueAsync<T>(name);
        }

        /// <summary>
        /// The bool case of the generic read; the "true" and "false" text that ToSettingValue
        /// writes converts back to the same bool.
        /// </summary>
        protected Task<bool> GetSettingValueForBoolAsync(string name)
        {
            return SettingManager.GetSettingValueAsync<bool>(name);
        }

        /// <summary>
        /// Resolves for the given tenant instead of the session: the tenant's own value, else the
        /// application value, else the default, with no user level.
        /// </summary>
        protected Task<string> GetSettingValueForTenantAsync(string name, int tenantId)
        {
            return SettingManager.GetSettingValueForTenantAsync(name, tenantId);
        }

        protected Task<T> GetSettingValueForTenantAsync<T>(string name, int tenantId) where T : struct
        {
            return SettingManager.GetSettingValueForTenantAsync<T>(name, tenantId);
        }

        /// <summary>
        /// A subheader style other than "solid" or "transparent" gives "solid".
        /// </summary>
        protected string GetSubHeaderType(string style)
        {
            // The comparison is exact and case-sensitive: "transparent" passes through, while
            // "Transparent" or null gives "solid".
            return style == "transparent" ? style : "solid";
        }

        // The default theme: every value GetHostUiManagementSettings reads, from the field it fills

        protected Task ChangeUserLookAndFeelSettings(UserIdentifier user, ThemeSettingsDto settings)
        {
            // The TenantId inside the given UserIdentifier decides where the values go, unlike
            // ChangeStringSettingForUserAsync, which takes the tenant from the session.
            return ChangeLookAndFeelSettings((name, value) => SettingManager.ChangeSettingForUserAsync(user, name, value), settings);
        }

        protected Task ChangeTenantLookAndFeelSettings(int tenantId, ThemeSettingsDto settings)
        {
            // Captures tenantId in a lambda, so the shared pass only ever supplies a name and a
            // value.
            return ChangeLookAndFeelSettings((name, value) => SettingManager.ChangeSettingForTenantAsync(tenantId, name, value), settings);
        }

        protected Task ChangeApplicationLookAndFeelSettings(ThemeSettingsDto settings)
        {
            // ChangeSettingForApplicationAsync already takes a name and a value, so it is passed
            // as a method group with no lambda.
            return ChangeLookAndFeelSettings(SettingManager.ChangeSettingForApplicationAsync, settings);
        }

        /// <summary>
        /// Writes twenty settings in a fixed order and awaits each one before the next, so no two
        /// writes overlap. settings and its Menu, Menu.DesktopOptions, Menu.MobileOptions, Footer,
        /// Header, Header.MobileOptions, Header.HeaderMenu and SubHeader must all be non-null. The
        /// first null one throws a NullReferenceException at the write that reads it, after the
        /// earlier writes have already been issued.
        /// </summary>
        private static async Task ChangeLookAndFeelSettings(Func<string, string, Task> change, ThemeSettingsDto settings)
        {
            // Bool fields pass through ToSettingValue; string fields such as SubmenuToggle, Skin
            // and the header skins are passed on as given.
            await change(AsideMinimizeDefault, ToSettingValue(settings.Menu.AsideMinimizeDefault));
            await change(AsideSelfMinimizeToggle, ToSettingValue(settings.Menu.AsideSelfMinimizeToggle));
            await change(DefaultMinimizedMenu, ToSettingValue(settings.Menu.DefaultMinimizedMenu));
            await change(AsideMenuHover, ToSettingValue(settings.Menu.DesktopOptions.HoverableMenu));
            await change(AsideSubMenuToggle, settings.Menu.DesktopOptions.SubmenuToggle);
            // The aside skin's setting name comes straight from
            // AppSettings.UiManagement.LeftAside, not from one of the aliases above.
            await change(AppSettings.UiManagement.LeftAside.AsideSkin, settings.Menu.DesktopOptions.Skin);
            await change(MobileAsideMenu, ToSettingValue(settings.Menu.MobileOptions.Display));
            await change(MobileAsideSubMenuToggle, settings.Menu.MobileOptions.SubmenuToggle);
            await change(MobileAsideSkin, settings.Menu.MobileOptions.Skin);
            // Only the exact text "fixed" gives "true"; "static", "Fixed" or null all give
            // "false".
            await change(FooterStyle, ToSettingValue(settings.Footer.FooterStyle == "fixed"));
            await change(MobileHeaderSkin, settings.Header.MobileOptions.HeaderSkin);
            await change(DesktopTopMenuAsideSkin, settings.Header.HeaderMenu.AsideSkin);
            await change(DesktopTopMenuHeaderDisplayMode, settings.Header.HeaderMenu.HeaderMenuDisplayMode);
            await change(DesktopTopMenuHeaderSkin, settings.Header.HeaderMenu.HeaderSkin);
            await change(DesktopFixedHeader, ToSettingValue(settings.Header.DesktopFixedHeader));
            await change(MobileFixedHeader, ToSettingValue(settings.Header.MobileFixedHeader));
            // A HeaderMenuPosition of "top" gives "static"; any other position, null included,
            // gives "default".
            await change(DesktopMenuType, settings.Header.HeaderMenuPosition == "top" ? "static" : "default");
            await change(SubHeaderFixed, ToSettingValue(settings.SubHeader.FixedSubHeader));
            await change(SubHeaderStyle, settings.SubHeader.Style);
            await change(SubHeaderWidth, settings.SubHeader.Width);
        }

        // Theme4 and Theme5: a user's value is stored for the session's tenant

        protected Task ChangeStringSettingForUserAsync(long userId, string name, string value)
        {
            // The tenant comes from the session, not from the caller. In a host session (TenantId
            // null), userId 7 writes for host user 7, whatever tenant the caller had in mind.
            return SettingManager.ChangeSettingForUserAsync(new UserIdentifier(AbpSession.TenantId, userId), name, value);
        }

        protected Task ChangeBooleanSettingForUserAsync(long userId, string name, bool value)
        {
            // The boolean writers at each level convert with ToSettingValue and then reuse the
            // string writer for that level.
            return ChangeStringSettingForUserAsync(userId, name, ToSettingValue(value));
        }

        /// <summary>
        /// The tenant-level writer that the named tenant overloads, UpdateTenantInformationAsync
        /// and ChangeUiCustomizationForTenantAsync all go through.
        /// </summary>
        protected Task ChangeStringSettingForTenantAsync(int tenantId, string name, string value)
        {
            return SettingManager.ChangeSettingForTenantAsync(tenantId, name, value);
        }

        protected Task ChangeBooleanSettingForTenantAsync(int tenantId, string name, bool value)
        {
            return ChangeStringSettingForTenantAsync(tenantId, name, ToSettingValue(value));
        }

        /// <summary>
        /// The application-level writer behind ChangeGlobalTheme, the named application overloads
        /// and ChangeUiCustomizationForApplicationAsync.
        /// </summary>
        protected Task ChangeStringSettingForApplicationAsync(string name, string value)
        {
            return SettingManager.ChangeSettingForApplicationAsync(name, value);
        }

        protected Task ChangeBooleanSettingForApplicationAsync(string name, bool value)
        {
            return ChangeStringSettingForApplicationAsync(name, ToSettingValue(value));
        }

        protected Task ChangeGlobalTheme(string theme)
        {
            // Writes BaseTheme at application level. A tenant with its own BaseTheme, such as the
            // one UpdateTenantInformationAsync stores, keeps that value, because ABP resolves a
            // tenant value before the application one.
            return ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.BaseTheme, theme);
        }

        protected Task UpdateTenantInformationAsync(int tenantId, ThemeSettingsDto settings)
        {
            // Only BaseSettings.Theme is stored from settings; BaseSettings must be non-null, and
            // its Theme is passed on as given.
            return ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.BaseTheme, settings.BaseSettings.Theme);
        }

        // Theme6 and Theme7: each value at user, tenant or application level

        protected Task ChangeUiTheme(UserIdentifier user, string theme) => ChangeForUserAsync(user, AppSettings.UserManagement.SelectedThemeName, theme);
        /// <summary>
        /// Each setter from here on has three overloads. A UserIdentifier writes for that user
        /// under the user's own tenant, an int writes for that tenant, and no target writes for the
        /// application. The application overload of ChangeUiTheme is the one named
        /// ChangeUiThemeAsync.
        /// </summary>
        protected Task ChangeUiTheme(int tenantId, string theme) => ChangeStringSettingForTenantAsync(tenantId, AppSettings.UserManagement.SelectedThemeName, theme);
        protected Task ChangeUiThemeAsync(string theme) => ChangeStringSettingForApplicationAsync(AppSettings.UserManagement.SelectedThemeName, theme);

        /// <summary>
        /// Boolean setters convert with ToSettingValue at every level, so the user, tenant and
        /// application values of one setting are stored as the same text.
        /// </summary>
        protected Task ChangeDarkModeAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.DarkMode, ToSettingValue(value));
        protected Task ChangeDarkModeAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.DarkMode, value);
        protected Task ChangeDarkModeAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.DarkMode, value);

        /// <summary>
        /// Layout type, skins and styles are free strings; nothing here checks them against a list
        /// of allowed values.
        /// </summary>
        protected Task ChangeLayoutTypeAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.LayoutType, value);
        protected Task ChangeLayoutTypeAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.LayoutType, value);
        protected Task ChangeLayoutTypeAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.LayoutType, value);

        protected Task ChangeHeaderSkinAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.HeaderSkin, value);
        protected Task ChangeHeaderSkinAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.HeaderSkin, value);
        protected Task ChangeHeaderSkinAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.HeaderSkin, value);

        protected Task ChangeLogoSkinAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.LogoSkin, value);
        protected Task ChangeLogoSkinAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.LogoSkin, value);
        protected Task ChangeLogoSkinAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.LogoSkin, value);

        protected Task ChangeAsideThemeAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideTheme, value);
        protected Task ChangeAsideThemeAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideTheme, value);
        protected Task ChangeAsideThemeAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideTheme, value);

        protected Task ChangeAsideSkinAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideSkin, value);
        protected Task ChangeAsideSkinAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideSkin, value);
        protected Task ChangeAsideSkinAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideSkin, value);

        protected Task ChangeAsideMinimizeAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideMinimize, ToSettingValue(value));
        protected Task ChangeAsideMinimizeAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideMinimize, value);
        protected Task ChangeAsideMinimizeAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideMinimize, value);

        protected Task ChangeAsideSuspendedAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideSuspended, ToSettingValue(value));
        protected Task ChangeAsideSuspendedAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideSuspended, value);
        protected Task ChangeAsideSuspendedAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideSuspended, value);

        protected Task ChangeAsideDisplayCloseButtonAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideDisplayCloseButton, ToSettingValue(value));
        protected Task ChangeAsideDisplayCloseButtonAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideDisplayCloseButton, value);
        protected Task ChangeAsideDisplayCloseButtonAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideDisplayCloseButton, value);

        protected Task ChangeAsideDisplayArrowAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.AsideDisplayArrow, ToSettingValue(value));
        protected Task ChangeAsideDisplayArrowAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.AsideDisplayArrow, value);
        protected Task ChangeAsideDisplayArrowAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.AsideDisplayArrow, value);

        protected Task ChangeMenuHoverableAsync(UserIdentifier user, bool value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.MenuHoverable, ToSettingValue(value));
        protected Task ChangeMenuHoverableAsync(int tenantId, bool value) => ChangeBooleanSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.MenuHoverable, value);
        protected Task ChangeMenuHoverableAsync(bool value) => ChangeBooleanSettingForApplicationAsync(AppUiCustomizationSettingNames.MenuHoverable, value);

        /// <summary>
        /// These names come from AppUiCustomizationSettingNames, not from the SubHeaderStyle alias
        /// above, so this setter and the default-theme pass write separate settings unless the two
        /// constants hold the same name.
        /// </summary>
        protected Task ChangeSubheaderStyleAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.SubheaderStyle, value);
        protected Task ChangeSubheaderStyleAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.SubheaderStyle, value);
        protected Task ChangeSubheaderStyleAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.SubheaderStyle, value);

        /// <summary>
        /// Stores the footer style text as given, whereas the default-theme pass writes only a
        /// fixed-or-not flag under Footer.FixedFooter.
        /// </summary>
        protected Task ChangeFooterStyleAsync(UserIdentifier user, string value) => ChangeForUserAsync(user, AppUiCustomizationSettingNames.FooterStyle, value);
        protected Task ChangeFooterStyleAsync(int tenantId, string value) => ChangeStringSettingForTenantAsync(tenantId, AppUiCustomizationSettingNames.FooterStyle, value);
        protected Task ChangeFooterStyleAsync(string value) => ChangeStringSettingForApplicationAsync(AppUiCustomizationSettingNames.FooterStyle, value);

        // Theme8 and Theme9: the skin

        /// <summary>
        /// Stores at the narrowest level that scopes holds: the user, else the user's tenant, else
        /// the application.
        /// </summary>
        protected Task ChangeUiCustomizationAsync(UserIdentifier user, string name, string value, SettingScopes scopes)
        {
            // User in scopes wins over any other flag: User|Tenant still writes for the user
            // alone, under the UserIdentifier's own tenant.
            if (scopes.HasFlag(SettingScopes.User))
            {
                return ChangeForUserAsync(user, name, value);
            }

            // Tenant applies only when the user has a tenant. With scopes Tenant|Application, a
            // user with TenantId 5 writes to tenant 5, while a host user (TenantId null) falls
            // through to the application.
            if (scopes.HasFlag(SettingScopes.Tenant) && user.TenantId.HasValue)
            {
                return ChangeUiCustomizationForTenantAsync(user.TenantId.Value, name, value);
            }

            // Reached for Application alone, for Tenant with a host user, and for a scopes value
            // with no flags set.
            return ChangeUiCustomizationForApplicationAsync(name, value);
        }

        /// <summary>
        /// Pass-throughs, so the skin writes use the same tenant and application writers as the
        /// named setters.
        /// </summary>
        protected Task ChangeUiCustomizationForTenantAsync(int tenantId, string name, string value)
        {
            return ChangeStringSettingForTenantAsync(tenantId, name, value);
        }

        protected Task ChangeUiCustomizationForApplicationAsync(string name, string value)
        {
            return ChangeStringSettingForApplicationAsync(name, value);
        }

        /// <summary>
        /// The stored skin as settings: its name as ColorScheme and its Themes.AppThemes value as
        /// Layout.SkinId, and that SkinId again where the theme's Update… reads it (Theme8 or
        /// Theme9), so the settings can be saved back as they are.
        /// </summary>
        protected Task<ThemeSettingsDto> GetUiManagementSettings(NameValue theme)
        {
            // A new ThemeSettingsDto must already hold a Layout, because SkinId is set on it
            // directly. ColorScheme keeps the stored text as it is, so "DARK" stays "DARK".
            var settings = new ThemeSettingsDto { ColorScheme = theme.Value };
            // Enum.Parse ignores case, so "dark" and "DARK" both give Dark, which casts to 1, and
            // a numeric text such as "1" parses too. A name outside AppThemes, or a null value,
            // throws here. The method is not async, so that exception reaches the caller directly
            // instead of through the returned task.
            settings.Layout.SkinId = (int)Enum.Parse<Themes.AppThemes>(theme.Value, true);
            // A separate object that holds only SkinId, so Theme8 or Theme9 never refers back to
            // settings itself.
            var skin = new ThemeSettingsDto();
            skin.Layout.SkinId = settings.Layout.SkinId;
            // ThemeName is compared exactly: a Theme8UiCustomizer gets Theme8 set and Theme9 null,
            // a Theme9UiCustomizer gets the reverse, and any other subclass gets both null.
            settings.Theme8 = ThemeName == "theme8" ? skin : null;
            settings.Theme9 = ThemeName == "theme9" ? skin : null;
            return Task.FromResult(settings);
        }

        /// <summary>
        /// Every UserIdentifier overload of the named setters ends here and keeps the identifier's
        /// own tenant, unlike the userId writers, which take the session's tenant.
        /// </summary>
        private Task ChangeForUserAsync(UserIdentifier user, string name, string value)
        {
            return SettingManager.ChangeSettingForUserAsync(user, name, value);
        }

        private static string ToSettingValue(bool value)
        {
            // bool.ToString gives "True" or "False"; ToLowerInvariant makes that text the same
            // under every culture.
            return value.ToString().ToLowerInvariant();
        }
    }
}

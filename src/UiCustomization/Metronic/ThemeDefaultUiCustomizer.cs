/*
 * Assembles theme settings for the default theme from individual setting values and accepts
 * look-and-feel changes only for the caller's own scope. GetHostUiManagementSettings reads the
 * settings into a complete ThemeSettingsDto; GetUiSettings starts from that, rebuilds the header,
 * subheader, menu and footer parts and wraps the result with theme flags for the client.
 * GetTenantUiCustomizationSettings reads the same keys for a given tenant. The three update
 * methods compare the request against the session before calling the base-class save helpers.
 */
using System.Threading.Tasks;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.UiCustomization;
using Abp;
using Abp.Dependency;
using Abp.Runtime.Session;
using Peltafen.Compliance.UiCustomization.Dto;
using Abp.UI;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    public class ThemeDefaultUiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Several settings are read twice, once inside GetHostUiManagementSettings and again here.
        /// The header, menu and footer are replaced by new DTOs that copy only selected fields,
        /// while Layout and ConfigType stay on the kept settings object.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            var settings = await GetHostUiManagementSettings();
            // The rebuilt footer below copies FooterStyle from this field, so this is the value
            // that reaches the result; true gives 'fixed', false 'static'.
            settings.Footer.FooterStyle = await GetSettingValueForBoolAsync(FooterStyle) 
                                                        ? "fixed" : "static";

            var customHeaderOptions = new ThemeHeaderSettingsDto();

            customHeaderOptions.DesktopFixedHeader = await GetSettingValueForBoolAsync(DesktopFixedHeader);
            customHeaderOptions.MobileFixedHeader = await GetSettingValueForBoolAsync(MobileFixedHeader);

            customHeaderOptions.MobileOptions = settings.Header.MobileOptions;
            customHeaderOptions.HeaderMenu = settings.Header.HeaderMenu;
            // Only the two fixed-header flags, MobileOptions and HeaderMenu reach the new header;
            // HeaderMenuPosition is not copied and keeps the new DTO's default.
            settings.Header = customHeaderOptions;

            var customSubHeaderOptions = new ThemeSubHeaderSettingsDto();
            customSubHeaderOptions.Width = await GetSettingValueAsync(SubHeaderWidth);
            // GetSubHeaderType is a base-class helper applied to the stored style string, the same
            // way the host and tenant readers use it.
            customSubHeaderOptions.Style = this.GetSubHeaderType(await GetSettingValueAsync(SubHeaderStyle));
            customSubHeaderOptions.FixedSubHeader = await GetSettingValueForBoolAsync(SubHeaderFixed);
            settings.SubHeader = customSubHeaderOptions;

            var customAsideOptions = new ThemeMenuSettingsDto();

            customAsideOptions.AsideMinimizeDefault = await GetSettingValueForBoolAsync(AsideMinimizeDefault);
            customAsideOptions.AsideSelfMinimizeToggle = await GetSettingValueForBoolAsync(AsideSelfMinimizeToggle);

            customAsideOptions.DesktopOptions = settings.Menu.DesktopOptions;

            customAsideOptions.MobileOptions = settings.Menu.MobileOptions;
            // The new menu keeps the two minimize flags and both option sets; DefaultMinimizedMenu
            // is not copied.
            settings.Menu = customAsideOptions;

            var customFooterOptions = new ThemeFooterSettingsDto();
            customFooterOptions.FooterStyle = settings.Footer.FooterStyle;
            settings.Footer = customFooterOptions;

            // IsMinimized needs both flags, e.g. self-minimize toggle on with minimize-by-default
            // off gives false. IsHorizontalMenu reads the desktop aside skin setting again and is
            // true only for the exact string 'hor'; a null value gives false because Equals is
            // called on the literal.
            return new UiCustomizationSettingsDto
            {
                Theme = "default",
                BaseSettings = settings,
                IsMinimized = settings.Menu.AsideSelfMinimizeToggle && settings.Menu.AsideMinimizeDefault,
                HasUiCustomizationPage = false,
                IsHorizontalMenu = "hor".Equals(await GetSettingValueAsync(AppSettings.UiManagement.LeftAside.AsideSkin))
            };
        }

        /// <summary>
        /// A change is allowed only for the signed-in user's own id; with no user in the session,
        /// or another user's id, it throws before anything is saved.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // The null check runs first so GetUserId, which expects a signed-in user, is reached
            // only when an id exists.
            if (UserManager.AbpSession.UserId == null || user.UserId != UserManager.AbpSession.GetUserId())
            {
                throw new UserFriendlyException(L("ChangingTenantOrUserSettingsIsNotPossibleForDemo"));
            }

            await ChangeUserLookAndFeelSettings(user, settings);
        }

        /// <summary>
        /// Only a session of that same tenant may change its settings; a host session, whose
        /// TenantId is null, is rejected.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            if (UserManager.AbpSession.TenantId == null || tenantId != UserManager.AbpSession.GetTenantId())
            {
                throw new UserFriendlyException(L("ChangingTenantOrUserSettingsIsNotPossibleForDemo"));
            }

            await ChangeTenantLookAndFeelSettings(tenantId, settings);
        }

        /// <summary>
        /// Application-wide settings may be changed only from a host session; any tenant session is
        /// rejected.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            if (UserManager.AbpSession.TenantId != null)
            {
                // Here the localized text is the second constructor argument with an empty first
                // one, unlike the two checks above.
                throw new UserFriendlyException(string.Empty, L("ChangingTenantOrUserSettingsIsNotPossibleForDemo"));
            }

            await ChangeApplicationLookAndFeelSettings(settings);
        }

        /// <summary>
        /// Reads the current setting values one by one and returns a complete DTO with Layout fixed
        /// to 'docked' and ConfigType 'Host/Application'.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            var aside = new ThemeMenuSettingsDto
            {
                AsideMinimizeDefault = await GetSettingValueForBoolAsync(AsideMinimizeDefault),
                AsideSelfMinimizeToggle = await GetSettingValueForBoolAsync(AsideSelfMinimizeToggle),
                DefaultMinimizedMenu = await GetSettingValueForBoolAsync(DefaultMinimizedMenu)
            };

            var desktopAsideOptions = new ThemeMenuSettingsOptionDto();
            desktopAsideOptions.HoverableMenu = await GetSettingValueForBoolAsync(AsideMenuHover);
            desktopAsideOptions.SubmenuToggle = await GetSettingValueAsync(AsideSubMenuToggle);
            // The desktop skin uses the AppSettings key directly; GetUiSettings reads the same key
            // to decide IsHorizontalMenu.
            desktopAsideOptions.Skin = await GetSettingValueAsync(AppSettings.UiManagement.LeftAside.AsideSkin);
            aside.DesktopOptions = desktopAsideOptions;

            var mobileAsideOptions = new ThemeMenuSettingsOptionDto();
            mobileAsideOptions.Display = await GetSettingValueForBoolAsync(MobileAsideMenu);
            mobileAsideOptions.SubmenuToggle = await GetSettingValueAsync(MobileAsideSubMenuToggle);
            mobileAsideOptions.Skin = await GetSettingValueAsync(MobileAsideSkin);
            aside.MobileOptions = mobileAsideOptions;

            var footer = new ThemeFooterSettingsDto
            {
                FooterStyle = (await GetSettingValueForBoolAsync(FooterStyle) ? "fixed" : "static")
            };

            var mobileHeaderOptions = new ThemeHeaderMenuDto();
            // MobileAsideSkin is read a second time here, so the mobile menu and the mobile header
            // carry the same skin.
            mobileHeaderOptions.AsideSkin = await GetSettingValueAsync(MobileAsideSkin);
            mobileHeaderOptions.HeaderSkin = await GetSettingValueAsync(MobileHeaderSkin);

            var topHeaderOptions = new ThemeHeaderMenuDto();
            topHeaderOptions.AsideSkin = await GetSettingValueAsync(DesktopTopMenuAsideSkin);
            topHeaderOptions.HeaderMenuDisplayMode = await GetSettingValueAsync(DesktopTopMenuHeaderDisplayMode);
            topHeaderOptions.HeaderSkin = await GetSettingValueAsync(DesktopTopMenuHeaderSkin);

            var header = new ThemeHeaderSettingsDto();
            header.DesktopFixedHeader = await GetSettingValueForBoolAsync(DesktopFixedHeader);
            header.MobileFixedHeader = await GetSettingValueForBoolAsync(MobileFixedHeader);
            // A stored 'static' puts the menu at the top; any other value gives 'left'.
            header.HeaderMenuPosition = (await GetSettingValueAsync(DesktopMenuType)).Equals("static") ? "top" : "left";
            header.MobileOptions = mobileHeaderOptions;
            header.HeaderMenu = topHeaderOptions;

            var subHeader = new ThemeSubHeaderSettingsDto();
            subHeader.FixedSubHeader = await GetSettingValueForBoolAsync(SubHeaderFixed);
            subHeader.Style = this.GetSubHeaderType(await GetSettingValueAsync(SubHeaderStyle));
            subHeader.Width = await GetSettingValueAsync(SubHeaderWidth);

            return new ThemeSettingsDto
            {
                Menu = aside,
                Footer = footer,
                Header = header,
                SubHeader = subHeader,
                Layout = new ThemeLayoutSettingsDto { Layout = "docked" },
                ConfigType = "Host/Application"
            };
        }

        /// <summary>
        /// Reads the same keys as GetHostUiManagementSettings, each for the given tenant through
        /// GetSettingValueForTenantAsync, with the bool type argument wherever the host version
        /// reads a flag.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            var aside = new ThemeMenuSettingsDto();

            aside.AsideMinimizeDefault = await GetSettingValueForTenantAsync<bool>(AsideMinimizeDefault, tenantId);
            aside.AsideSelfMinimizeToggle = await GetSettingValueForTenantAsync<bool>(AsideSelfMinimizeToggle, tenantId);
            aside.DefaultMinimizedMenu = await GetSettingValueForTenantAsync<bool>(DefaultMinimizedMenu, tenantId);

            var desktopAsideOptions = new ThemeMenuSettingsOptionDto();
            desktopAsideOptions.HoverableMenu = await GetSettingValueForTenantAsync<bool>(AsideMenuHover, tenantId);
            desktopAsideOptions.SubmenuToggle = await GetSettingValueForTenantAsync(AsideSubMenuToggle, tenantId);
            desktopAsideOptions.Skin = await GetSettingValueForTenantAsync(AppSettings.UiManagement.LeftAside.AsideSkin, tenantId);
            aside.DesktopOptions = desktopAsideOptions;

            var mobileAsideOptions = new ThemeMenuSettingsOptionDto();
            mobileAsideOptions.Display = await GetSettingValueForTenantAsync<bool>(MobileAsideMenu, tenantId);
            mobileAsideOptions.SubmenuToggle = await GetSettingValueForTenantAsync(MobileAsideSubMenuToggle, tenantId);
            mobileAsideOptions.Skin = await GetSettingValueForTenantAsync(MobileAsideSkin, tenantId);
            aside.MobileOptions = mobileAsideOptions;

            var footer = new ThemeFooterSettingsDto();
            footer.FooterStyle = (await GetSettingValueForTenantAsync<bool>(FooterStyle, tenantId) ? "fixed" : "static");

            var mobileHeaderOptions = new ThemeHeaderMenuDto();
            mobileHeaderOptions.AsideSkin = await GetSettingValueForTenantAsync(MobileAsideSkin, tenantId);
            mobileHeaderOptions.HeaderSkin = await GetSettingValueForTenantAsync(MobileHeaderSkin, tenantId);

            var topHeaderOptions = new ThemeHeaderMenuDto();
            topHeaderOptions.AsideSkin = await GetSettingValueForTenantAsync(DesktopTopMenuAsideSkin, tenantId);
            topHeaderOptions.HeaderMenuDisplayMode = await GetSettingValueForTenantAsync(DesktopTopMenuHeaderDisplayMode, tenantId);
            topHeaderOptions.HeaderSkin = await GetSettingValueForTenantAsync(DesktopTopMenuHeaderSkin, tenantId);

            var header = new ThemeHeaderSettingsDto();
            header.DesktopFixedHeader = await GetSettingValueForTenantAsync<bool>(DesktopFixedHeader, tenantId);
            header.MobileFixedHeader = await GetSettingValueForTenantAsync<bool>(MobileFixedHeader, tenantId);
            // Compared with ==, so a missing value simply gives 'left', as does anything other
            // than 'static'.
            header.HeaderMenuPosition = (await GetSettingValueForTenantAsync(DesktopMenuType, tenantId)) == "static" ? "top" : "left";
            header.MobileOptions = mobileHeaderOptions;
            header.HeaderMenu = topHeaderOptions;

            var subHeader = new ThemeSubHeaderSettingsDto();
            subHeader.FixedSubHeader = await GetSettingValueForTenantAsync<bool>(SubHeaderFixed, tenantId);
            subHeader.Style = this.GetSubHeaderType(await GetSettingValueForTenantAsync(SubHeaderStyle, tenantId));
            subHeader.Width = await GetSettingValueForTenantAsync(SubHeaderWidth, tenantId);

            // Unlike the host result, Layout is left unset and ConfigType is 'Tenant'.
            return new ThemeSettingsDto
            {
                Menu = aside,
                Footer = footer,
                Header = header,
                SubHeader = subHeader,
                ConfigType = "Tenant"
            };
        }
    }
}

/*
 * Turns stored header, footer and menu flags for one theme into CSS class strings and layout
 * switches for the page. It also reads and writes this theme's skin settings at user, tenant or
 * application scope. GetUiSettings reads four flags for the current context and derives the
 * classes from three independent checks: fixed desktop header, fixed mobile header and horizontal
 * menu. The update methods write only the header, subheader and footer skins. The host and tenant
 * reads return those skins plus the fixed-header, fixed-subheader and horizontal-menu flags.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Abp.Dependency;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.UiCustomization.Dto;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    public class Theme3UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Values come from GetSettingValueAsync, so they follow the current user and tenant.
        /// FixedFooter is read into BaseSettings, but no class set below depends on it.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            var settings = new UiCustomizationSettingsDto
            {
                BaseSettings = new ThemeSettingsDto
                {
                    Theme = ThemeName,
                    Header = new ThemeHeaderSettingsDto
                    {
                        DesktopFixedHeader = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader),
                        MobileFixedHeader = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Header.MobileFixedHeader)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        FixedFooter = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Footer.FixedFooter)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        HorizontalMenu = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Menu.HorizontalMenu)
                    }
                }
            };

            // The brand classes are the same for every combination of flags.
            settings.BrandClasses = "kt-grid__item kt-grid__item--fluid kt-grid kt-grid--desktop kt-grid--hor-tablet-and-mobile";

            // A fixed desktop header also fixes the subheader and sets the scroll-up hide and show
            // classes. The static branch leaves those two scroll classes unset and turns on the
            // custom header wrapper instead.
            if(settings.BaseSettings.Header.DesktopFixedHeader)
            {
                settings.HeaderClasses = "";
                settings.SubHeaderClasses = "kt-subheader--fixed-sub";
                settings.HeaderCustomWrapper = false; 
                settings.ScrollUpHideHeaderClass = "kt-header--hide";
                settings.ScrollUpShowHeaderClass = "kt-header--show";
            }
            else
            {
                settings.HeaderClasses = "kt-header--static";
                settings.SubHeaderClasses = "";
                settings.HeaderCustomWrapper = true; 
            }

            // MobileFixedHeader drives more than the mobile header. It also picks the fixed aside
            // and footer classes and the scroll-up offset, which is 120 when fixed and 200 when
            // not, stored as text.
            if(settings.BaseSettings.Header.MobileFixedHeader)
            {
                settings.HeaderMenuClasses = "kt-header-menu--fixed";
                settings.MobileHeaderClasses = "kt-header-mobile--fixed";
                settings.HorMenuWrapperClasses = "kt-grid--hor-desktop kt-grid--ver-tablet-and-mobile";
                settings.ScrollUpHeaderShowOffset = "120";
                settings.AsideClasses = "kt-aside--fixed";
                settings.FooterClasses = "kt-footer--fixed";
            }
            else
            {
                settings.HeaderMenuClasses = "";
                settings.MobileHeaderClasses = "";
                settings.HorMenuWrapperClasses = "kt-grid--hor kt-grid--hor-desktop kt-grid--ver-desktop kt-grid--ver-tablet-and-mobile";
                settings.ScrollUpHeaderShowOffset = "200";
                settings.AsideClasses = "";
                settings.FooterClasses = "";
            }

            // ContainerClasses and ToggleButtonClasses are the same in both branches; only the
            // menu column, aside presence and menu style differ. A horizontal menu drops the aside
            // and uses col-md-9 col-lg-10 col-xxl-6. Otherwise the header menu spans col-xl-12 in
            // tab style.
            if (settings.BaseSettings.Menu.HorizontalMenu)
            {
                settings.ContainerClasses = "kt-container kt-container--fluid";
                settings.HorMenuColumnClasses = "col-md-9 col-lg-10 col-xxl-6";
                settings.ToggleButtonClasses = "btn";
                settings.HasAside = false;
                settings.HorMenuClasses = "kt-header-menu--layout-default kt-aside-menu--dropdown ";
            }
            else 
            {
                settings.ContainerClasses = "kt-container kt-container--fluid";
                settings.HorMenuColumnClasses = "col-xl-12";
                settings.ToggleButtonClasses = "btn";
                settings.HasAside = true;
                settings.HorMenuClasses = "kt-header-menu--layout-tab ";
            }

            return settings;
        }

        /// <summary>
        /// Writes the three skins as the user's own settings. settings.Header, SubHeader and Footer
        /// must all be non-null; if Footer is null, the first two writes are already made when the
        /// exception is thrown.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.SubHeaderSkin, settings.SubHeader.SubHeaderSkin);
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.FooterSkin, settings.Footer.FooterSkin);
        }

        /// <summary>
        /// Tenant-scope version of the same three skin writes, in the same order.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.SubHeaderSkin, settings.SubHeader.SubHeaderSkin);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.FooterSkin, settings.Footer.FooterSkin);
        }

        /// <summary>
        /// Application-scope version of the same writes, setting the value that tenants and users
        /// without their own setting fall back to.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.SubHeaderSkin, settings.SubHeader.SubHeaderSkin);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.FooterSkin, settings.Footer.FooterSkin);
        }

        /// <summary>
        /// Reads application-level values only. The flags returned here (DesktopFixedHeader,
        /// FixedSubHeader and HorizontalMenu) are not written by this class's update methods, which
        /// store just the three skins.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            var hostSettings = new ThemeSettingsDto
            {
                Theme = ThemeName,
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader),
                    HeaderSkin = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.HeaderSkin)
                },
                SubHeader = new ThemeSubHeaderSettingsDto
                {
                    FixedSubHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.SubHeader.FixedSubHeader),
                    SubHeaderSkin = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.SubHeaderSkin)
                },
                Footer = new ThemeFooterSettingsDto
                {
                    FooterSkin = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.FooterSkin)
                },
                Menu = new ThemeMenuSettingsDto
                {
                    HorizontalMenu = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Menu.HorizontalMenu)
                }
            };

            return hostSettings;
        }

        /// <summary>
        /// Fills the same fields as the host read, using the values stored for tenantId. Unlike
        /// GetUiSettings, it does not include MobileFixedHeader or FixedFooter.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            var tenantSettings = new ThemeSettingsDto
            {
                Theme = ThemeName,
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader, tenantId),
                    HeaderSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.HeaderSkin, tenantId)
                },
                SubHeader = new ThemeSubHeaderSettingsDto
                {
                    FixedSubHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.SubHeader.FixedSubHeader, tenantId),
                    SubHeaderSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.SubHeaderSkin, tenantId)
                },
                Footer = new ThemeFooterSettingsDto
                {
                    FooterSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.FooterSkin, tenantId)
                },
                Menu = new ThemeMenuSettingsDto
                {
                    HorizontalMenu = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Menu.HorizontalMenu, tenantId)
                }
            };

            return tenantSettings;
        }
    }
}

/*
 * Supplies the layout, header and menu choices for one theme from the settings store and turns
 * them into the CSS class strings the page layout uses. GetUiSettings reads the effective values
 * for the current context through SettingManager, then picks one of three class sets by layout
 * type. The three update methods write the same five settings at user, tenant or application
 * scope. The host and tenant read methods return the stored values without any CSS classes.
 * ISingletonDependency makes it one shared instance, and each call reads or writes SettingManager
 * directly rather than caching values.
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
    public class Theme2UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Builds the settings the page renders with. GetSettingValueAsync resolves each value for
        /// the current user and tenant, so a user's own choice takes effect over tenant and
        /// application values.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            // Theme always comes from ThemeName, not from the stored Theme setting, so the result
            // describes this customizer's theme whatever value was saved.
            var settings = new UiCustomizationSettingsDto
            {
                BaseSettings = new ThemeSettingsDto
                {
                    Theme = ThemeName,
                    Layout = new ThemeLayoutSettingsDto
                    {
                        LayoutType = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Layout.LayoutType)
                    },
                    Header = new ThemeHeaderSettingsDto
                    {
                        DesktopFixedHeader = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader),
                        MobileFixedHeader = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Header.MobileFixedHeader),
                        HeaderSkin = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.HeaderSkin)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        AsideSkin = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.SideMenuSkin)
                    }
                }
            };

            // LayoutType is a string compared with the Theme2.LayoutType constants. Any value
            // matching neither Top nor Condensed, including null or an unknown name, falls to the
            // last branch.
            if (settings.BaseSettings.Layout.LayoutType == Theme2.LayoutType.Top)
            {
                // The top layout hides the aside menu. It is the only branch that sets
                // TopMenuClasses and TopMenuColumnClasses; the other branches leave them as the
                // DTO holds them.
                settings.ContentContainerClasses = "kt-container kt-grid--stretch";
                settings.TopMenuClasses = "kt-container";
                settings.BrandClasses = "kt-grid__item kt-header__topbar--left";
                settings.HeaderGridColumnClasses = "col-xl-12";
                settings.SubHeaderContainerClasses = "kt-container kt-container--fluid";
                settings.TopMenuColumnClasses = "col-md-6 mb-4 mb-md-0";
                settings.ToggleButtonClasses = "btn";
                settings.MenuAsideDisplay = false;
                settings.ContentContainerClasses = "kt-container";
            }
            else if (settings.BaseSettings.Layout.LayoutType == Theme2.LayoutType.Condensed)
            {
                // Condensed sets the same values as the default branch except for the header
                // column, which is col-xl-12 here instead of col-xl-10.
                settings.ContentContainerClasses = "kt-container kt-container--fluid";
                settings.BrandClasses = "";
                settings.HeaderGridColumnClasses = "col-xl-12";
                settings.SubHeaderContainerClasses = "kt-container kt-container--fluid";
                settings.ToggleButtonClasses = "btn btn-light btn-icon btn-sm";
                settings.MenuAsideDisplay = true;
            }
            else
            {
                // Default layout: the aside menu is shown and the header grid column is col-xl-10.
                settings.MenuAsideDisplay = true;
                settings.ContentContainerClasses = "kt-container kt-container--fluid";
                settings.BrandClasses = "";
                settings.HeaderGridColumnClasses = "col-xl-10";
                settings.SubHeaderContainerClasses = "kt-container kt-container--fluid";
                settings.ToggleButtonClasses = "btn btn-light btn-icon btn-sm";
            }

            return settings;
        }

        /// <summary>
        /// Stores the five values as the user's own settings. settings.Layout, Header and Menu are
        /// dereferenced directly, so each must be non-null. For example, if Menu is null, the first
        /// four writes are made before the NullReferenceException on the fifth.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Layout.LayoutType, settings.Layout.LayoutType);
            // DarkMode is saved as its lower-cased text, so a bool true is stored as true rather
            // than True.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Layout.DarkMode, settings.Layout.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme, settings.Theme);
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.SideMenuSkin, settings.Menu.AsideSkin);
        }

        /// <summary>
        /// Same five writes in the same order as the user version, at tenant scope for tenantId.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Layout.LayoutType, settings.Layout.LayoutType);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Layout.DarkMode, settings.Layout.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme, settings.Theme);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.SideMenuSkin, settings.Menu.AsideSkin);
        }

        /// <summary>
        /// Same five writes at application scope. This is the level that tenants and users without
        /// a value of their own fall back to.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Layout.LayoutType, settings.Layout.LayoutType);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Layout.DarkMode, settings.Layout.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme, settings.Theme);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.HeaderSkin, settings.Header.HeaderSkin);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.SideMenuSkin, settings.Menu.AsideSkin);
        }

        /// <summary>
        /// Reads application-level values only, so any tenant or user override is ignored. The
        /// result has no CSS classes and no dark-mode value.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            var hostSettings = new ThemeSettingsDto
            {
                Theme = ThemeName,
                Layout = new ThemeLayoutSettingsDto
                {
                    LayoutType = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Layout.LayoutType)
                },
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader),
                    MobileFixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Header.MobileFixedHeader),
                    HeaderSkin = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.HeaderSkin)
                },
                Menu = new ThemeMenuSettingsDto
                {
                    AsideSkin = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.SideMenuSkin)
                }
            };

            return hostSettings;
        }

        /// <summary>
        /// Reads the values stored for tenantId and fills the same fields as the host read.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            var tenantSettings = new ThemeSettingsDto
            {
                Theme = ThemeName,
                Layout = new ThemeLayoutSettingsDto
                {
                    LayoutType = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Layout.LayoutType, tenantId)
                },
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Header.DesktopFixedHeader, tenantId),
                    MobileFixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Header.MobileFixedHeader, tenantId),
                    HeaderSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.HeaderSkin, tenantId)
                },
                Menu = new ThemeMenuSettingsDto
                {
                    AsideSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.SideMenuSkin, tenantId)
                }
            };

            return tenantSettings;
        }
    }
}

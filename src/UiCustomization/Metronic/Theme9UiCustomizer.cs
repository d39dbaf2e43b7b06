/*
 * Produces the Theme9 UI settings DTO for the client and stores or loads the Theme9 skin setting
 * for a user, a tenant or the whole application, using helpers from UiThemeCustomizerBase.
 * GetUiSettings combines the stored skin name and the left-aside flag into class strings and
 * layout flags. Each update method turns SkinId into a Themes.AppThemes member and saves its
 * lowercase name through a base helper for its scope. The host and tenant getters load that name
 * at their fixed scope and hand it to the base GetUiManagementSettings for conversion.
 */
#nullable disable

using System.Threading.Tasks;
using Abp.Dependency;
using Abp.UI;
using System;
using Abp;
using Abp.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.UiCustomization.Dto;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    /// <summary>
    /// As a singleton it keeps no fields; each call reads its values from SettingManager afresh.
    /// </summary>
    public class Theme9UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            // Unlike the Theme8 customizer, the Theme name is set here, to "theme9", alongside the
            // Theme9 block.
            var setting = new UiCustomizationSettingsDto {Theme9 = new ThemeSettingsDto(), Theme = "theme9"};
            foreach (var availableTheme in AppThemes.AllThemes)
            {
                // All color schemes from AppThemes.AllThemes are listed so the client can offer
                // every choice.
                setting.Theme9.ColorSchemes.Add(availableTheme.ColorScheme);
            }

            // Read in the current context; its Value becomes the skin part of the ColorScheme
            // class.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme9.Theme));
            var isLeftAside = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Theme9.IsLeftAside);

            setting.Theme9.HtmlClass = "m-wrapper m-aside-left-minimize";
            // With a stored value "green" this becomes "m-wrapper m-wrapper--skin-green
            // m-aside-left-minimize".
            setting.Theme9.ColorScheme = $"m-wrapper m-wrapper--skin-{theme.Value} m-aside-left-minimize";
            
            // Without the flag, Layout, Menu and the header settings keep whatever the DTO sets by
            // default.
            if (isLeftAside)
            {
                setting.Theme9.Layout.Desktop.Fluid.Lemin = true;

                setting.Theme9.Layout.WideLayout = false;
                setting.Theme9.Layout.FixedHeader = true;
                setting.Theme9.Layout.MinifiedLeftAside = true;
                setting.Theme9.Layout.FixedLeftAside = true;

                setting.Theme9.HeaderLogoEditionLabelColor = "2";

                setting.Theme9.FixedPageHeader = true;
                
                setting.Theme9.Menu.DisplayToggleInMenu = false;

                setting.Theme9.HtmlClass = "m-wrapper m-aside-left-minimize";
            }

            return setting;
        }

        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // The cast does not check the value; an undefined SkinId such as 12 is saved as the
            // text "12".
            var theme = (Themes.AppThemes)settings.Theme9.Layout.SkinId;
            await ChangeUiCustomizationAsync(user, AppSettings.UiManagement.Theme9.Theme, theme.ToString().ToLowerInvariant(), SettingScopes.All);
        }

        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            var theme = (Themes.AppThemes) settings.Theme9.Layout.SkinId;
            await ChangeUiCustomizationForTenantAsync(tenantId, AppSettings.UiManagement.Theme9.Theme, theme.ToString().ToLowerInvariant());
        }

        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            var theme = (Themes.AppThemes) settings.Theme9.Layout.SkinId;
            await ChangeUiCustomizationForApplicationAsync(AppSettings.UiManagement.Theme9.Theme, theme.ToString().ToLowerInvariant());
        }

        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // Application scope only, so the result matches the host default, not the current
            // tenant.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme9.Theme));

            return await GetUiManagementSettings(theme);
        }

        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            // Tenant-scoped read for the given id, independent of the signed-in user.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme9.Theme, tenantId));

            return await GetUiManagementSettings(theme);
        }
    }
}

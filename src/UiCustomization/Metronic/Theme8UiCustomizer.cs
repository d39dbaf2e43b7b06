/*
 * Builds the Theme8 UI settings DTO that the client reads, and reads or writes the Theme8 skin
 * setting at user, tenant and application level through helpers inherited from
 * UiThemeCustomizerBase. GetUiSettings resolves the stored skin name and the left-aside flag, then
 * turns them into CSS class strings and layout flags. The three update methods share one path:
 * SkinId is cast to Themes.AppThemes and stored as its lowercase name. The host and tenant readers
 * fetch that stored name at a fixed scope and pass it to the base GetUiManagementSettings, so both
 * use the same mapping.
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
    /// Registered as a singleton, so it holds no per-request state and every value is read from
    /// SettingManager on each call.
    /// </summary>
    public class Theme8UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            var setting = new UiCustomizationSettingsDto {Theme8 = new ThemeSettingsDto()};
            // Every scheme in AppThemes.AllThemes is offered, whatever skin is stored; only Theme8
            // is filled and the Theme name is left as constructed.
            foreach (var availableTheme in AppThemes.AllThemes)
            {
                setting.Theme8.ColorSchemes.Add(availableTheme.ColorScheme);
            }

            // Resolved for the current context rather than a fixed scope; theme.Value is spliced
            // into the skin class below.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme8.Theme));
            var isLeftAside = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Theme8.IsLeftAside);

            setting.Theme8.HtmlClass = "m-wrapper m-aside-left-minimize";
            // A stored value "blue" yields "m-wrapper m-wrapper--skin-blue m-aside-left-minimize".
            setting.Theme8.ColorScheme = $"m-wrapper m-wrapper--skin-{theme.Value} m-aside-left-minimize";

            // When the flag is false, the layout keeps the DTO defaults and only the two class
            // strings above are set.
            if (isLeftAside)
            {
                setting.Theme8.Layout.Desktop.Fluid.Lemin = true;

                setting.Theme8.Layout.WideLayout = false;
                setting.Theme8.Layout.FixedHeader = true;
                setting.Theme8.Layout.MinifiedLeftAside = true;
                setting.Theme8.Layout.FixedLeftAside = true;

                setting.Theme8.HeaderLogoEditionLabelColor = "2";

                setting.Theme8.FixedPageHeader = true;

                setting.Theme8.Menu.DisplayToggleInMenu = false;

                setting.Theme8.HtmlClass = "m-wrapper m-aside-left-minimize";
            }

            return setting;
        }

        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // An enum value with no named member gives its digits from ToString, so a SkinId of 7
            // would be stored as "7"; a named member is stored lowercased.
            var theme = (Themes.AppThemes) settings.Theme8.Layout.SkinId;
            await ChangeUiCustomizationAsync(user, AppSettings.UiManagement.Theme8.Theme, theme.ToString().ToLowerInvariant(), SettingScopes.All);
        }

        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            var theme = (Themes.AppThemes) settings.Theme8.Layout.SkinId;
            await ChangeUiCustomizationForTenantAsync(tenantId, AppSettings.UiManagement.Theme8.Theme, theme.ToString().ToLowerInvariant());
        }

        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            var theme = (Themes.AppThemes) settings.Theme8.Layout.SkinId;
            await ChangeUiCustomizationForApplicationAsync(AppSettings.UiManagement.Theme8.Theme, theme.ToString().ToLowerInvariant());
        }

        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // Reads the application-level value directly, so tenant and user overrides play no
            // part here.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme8.Theme));

            return await GetUiManagementSettings(theme);
        }

        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            // Reads the value stored for that tenant id, unlike GetUiSettings, which uses the
            // caller's own context.
            var theme = NameValueHelper.Create(await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme8.Theme, tenantId));

            return await GetUiManagementSettings(theme);
        }
    }
}

/*
 * The contract each theme's customizer keeps: read the UI settings, read the host's or a tenant's
 * settings, and write settings at user, tenant or application level. UiThemeCustomizerBase
 * supplies helpers for those writes.
 */
using System.Threading.Tasks;
using Abp;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.UiCustomization.Dto;

namespace Peltafen.Compliance.UiCustomization
{
    public interface IUiCustomizer
    {
        Task<UiCustomizationSettingsDto> GetUiSettings();

        Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings);

        Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings);

        Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings);

        Task<ThemeSettingsDto> GetHostUiManagementSettings();

        Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId);
    }
}

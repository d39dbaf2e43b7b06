/*
 * Picks the UI customizer for the current session's theme setting. The switch has only a default
 * branch, so every theme value, including null or an unknown name, returns the container's
 * Theme11UiCustomizer.
 */
using System;
using System.Threading.Tasks;
using Abp.Configuration;
using Abp.Dependency;
using Abp.Runtime.Session;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.Web.UiCustomization.Metronic;

namespace Peltafen.Compliance.Web.UiCustomization
{
    public partial class UiThemeCustomizerFactory : IUiThemeCustomizerFactory, ISingletonDependency
    {
        /// <summary>
        /// The theme is read for the current session, so a user or tenant value overrides the
        /// application value before the switch runs.
        /// </summary>
        public async Task<IUiCustomizer> GetCurrentUiCustomizer()
        {
            var theme = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme);
            return GetUiCustomizer(theme);
        }

        public IUiCustomizer GetUiCustomizer(string theme)
        {
            switch (theme)
            {
                default:
                    return IocResolver.Resolve<Theme11UiCustomizer>();
            }
        }
    }
}

/*
 * Holds the setting manager and IoC resolver that the rest of the partial factory class uses, both
 * supplied by constructor injection and set only in a constructor.
 */
using Abp.Configuration;
using Abp.Dependency;

namespace Peltafen.Compliance.Web.UiCustomization
{
    public partial class UiThemeCustomizerFactory
    {
        private ISettingManager SettingManager { get; }
        private IIocResolver IocResolver { get; }

        public UiThemeCustomizerFactory(ISettingManager settingManager, IIocResolver iocResolver)
        {
            SettingManager = settingManager;
            IocResolver = iocResolver;
        }
    }
}

/*
 * Registers the setting definitions and this assembly's services with ABP during startup.
 */
using System.Reflection;
using Abp.Modules;
using Peltafen.Compliance.Configuration;

namespace Peltafen.Compliance
{
    public class ComplianceApplicationModule : AbpModule
    {
        public override void PreInitialize()
        {
            // Runs in PreInitialize so the provider is added before any module's Initialize step.
            Configuration.Settings.Providers.Add<AppSettingProvider>();
        }

        public override void Initialize()
        {
            // Puts this assembly's classes that implement ABP's dependency marker interfaces into
            // the container.
            IocManager.RegisterAssemblyByConvention(Assembly.GetExecutingAssembly());
        }
    }
}

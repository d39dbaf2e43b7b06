/*
 * Configures the web module at startup. It turns off background job execution, sets multi-tenancy
 * from a constant, registers a localization source read from embedded XML, adds a Persian
 * language, and registers this assembly's classes with the container. After initialization it
 * starts one run of three remote data sync services, one after another, without waiting for them
 * to finish.
 */
using Abp.AspNetCore.SignalR;
using Abp.AspNetZeroCore.Web;
using Abp.Hangfire;
using Abp.Localization;
using Abp.Localization.Dictionaries;
using Abp.Localization.Dictionaries.Xml;
using Abp.Modules;
using Abp.Runtime.Caching.Redis;
using Peltafen.Compliance.ChoModule;
using Peltafen.Compliance.EntityFrameworkCore;
using Peltafen.Compliance.GddModule;
using Peltafen.Compliance.LdiModule;
using Peltafen.Compliance.MultiTenancy;
using Peltafen.Compliance.Pyc.Application;
using Peltafen.Compliance.RoModule;
using Peltafen.Compliance.SosModule;
using Peltafen.Compliance.Startup;
using System.Reflection;
using System.Threading.Tasks;

namespace Peltafen.Compliance.Web
{
    /// <summary>
    /// ABP initializes every listed module before this one, so their services and configuration are
    /// in place when this module's PostInitialize starts the sync services.
    /// </summary>
    [DependsOn(
        typeof(ComplianceApplicationModule),
        typeof(ComplianceEntityFrameworkCoreModule),
        typeof(AbpAspNetZeroCoreWebModule),
        typeof(AbpAspNetCoreSignalRModule),
        typeof(ComplianceGraphQLModule),
        typeof(AbpRedisCacheModule),
        typeof(AbpHangfireAspNetCoreModule),
        typeof(ChoApplicationModule),
        typeof(GddApplicationModule),
        typeof(LdiApplicationModule),
        typeof(PycApplicationModule),
        typeof(RoApplicationModule),
        typeof(SosApplicationModule)
        )]
    public class ComplianceWebCoreModule : AbpModule
    {
        public override void PreInitialize()
        {
            // This is set in PreInitialize, which ABP runs for all modules before any Initialize,
            // so the setting is already in place when the job modules start.
            Configuration.BackgroundJobs.IsJobExecutionEnabled = false;

            Configuration.MultiTenancy.IsEnabled = ComplianceConsts.MultiTenancyEnabled;

            // Add/remove localized source names from here
            Configuration.Localization.Sources.Add(
                new DictionaryBasedLocalizationSource(
                    ComplianceConsts.LocalizationSourceName,
                    new XmlEmbeddedFileLocalizationDictionaryProvider(
                        Assembly.GetExecutingAssembly(),
                        "Peltafen.Compliance.Localization.Source"
                    )
                )
            );

            // Add/remove languages from here
            Configuration.Localization.Languages.Add(new LanguageInfo("fa", "فارسی", "famfamfam-flag-ir", false));
        }

        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(Assembly.GetExecutingAssembly());
        }


        public override void PostInitialize()
        {
            // Each Sync is awaited before the next one starts, so the syncs run strictly in array
            // order. An exception from one ends the loop and the later syncs do not run.
            async Task HostsData()
            {
                var dataSync = new IHostDataSyncronizationService[]
                {
                    new RemoteCompanyDataSyncService(), new RemoteCustomFormsService(), new RemoteQuestionRightsService()
                };


                foreach (var item in dataSync)
                {
                    await item.Sync();
                }
            }

            // The returned task is not awaited. PostInitialize returns as soon as the first Sync
            // yields, and the rest of the loop carries on after startup continues.
            HostsData();
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using Abp.Modules;
using Abp.TestBase;
using Castle.Windsor.MsDependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Owl.reCAPTCHA.v3;
using Peltafen.Compliance.Web;

namespace Peltafen.Compliance.Tests
{
    /// <summary>
    /// Boots the web core as the host does: a SQLite file of its own per test, and the services the
    /// ASP.NET Core host hands to ABP.
    /// </summary>
    [DependsOn(typeof(ComplianceWebCoreModule), typeof(AbpTestBaseModule))]
    public class ComplianceTestModule : AbpModule
    {
        // Where the host data syncs look; nothing listens there unless a test starts the remote.
        public static string RemoteServiceBaseUrl = "http://127.0.0.1:9/";

        public override void PreInitialize()
        {
            Configuration.DefaultNameOrConnectionString =
                "Data Source=" + Path.Combine(Path.GetTempPath(), "compliance-test-" + Guid.NewGuid().ToString("N") + ".db");

            var services = new ServiceCollection();
            services.AddMvc();
            services.AddHttpContextAccessor();
            services.AddReCaptchaV3();
            services.AddSingleton<IConfiguration>(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["App:RemoteServiceBaseUrl"] = RemoteServiceBaseUrl })
                .Build());
            WindsorRegistrationHelper.CreateServiceProvider(IocManager.IocContainer, services);
        }
    }
}

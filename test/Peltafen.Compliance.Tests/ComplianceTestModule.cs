using System;
using System.IO;
using Abp.Modules;
using Abp.TestBase;
using Castle.Windsor.MsDependencyInjection;
using Microsoft.Data.Sqlite;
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
        private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), "compliance-test-" + Guid.NewGuid().ToString("N") + ".db");

        public override void PreInitialize()
        {
            Configuration.DefaultNameOrConnectionString = "Data Source=" + _databaseFile;

            var services = new ServiceCollection();
            services.AddHttpContextAccessor();
            services.AddReCaptchaV3();
            WindsorRegistrationHelper.CreateServiceProvider(IocManager.IocContainer, services);
        }

        public override void Shutdown()
        {
            SqliteConnection.ClearAllPools();
            foreach (var file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(_databaseFile) + "*"))
            {
                File.Delete(file);
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Abp.Dependency;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Peltafen.Compliance.EntityFrameworkCore;
using Peltafen.Compliance.Web;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class HostDataSyncTests : ComplianceTestBase
    {
        // The syncs take their services from IocManager.Instance, as in the host.
        public HostDataSyncTests()
            : base(initializeAbp: false, IocManager.Instance)
        {
        }

        private static void Serve(string folder, string name, string value)
        {
            File.WriteAllText(Path.Combine(folder, name + ".json"), "[{\"id\":4,\"name\":\"" + value + "\"}]");
        }

        private async Task<string> NamesOnceCompanyIs(string name)
        {
            for (var i = 0; i < 100; i++)
            {
                using (var context = Resolve<ComplianceDbContext>())
                {
                    if (await context.Companies.AnyAsync(c => c.Name == name))
                    {
                        await Task.Delay(500);
                        return string.Join(",", context.Companies.Select(c => c.Name)
                            .Concat(context.CustomForms.Select(c => c.Name))
                            .Concat(context.QuestionRights.Select(c => c.Name)));
                    }
                }

                await Task.Delay(100);
            }

            return "no company named " + name;
        }

        [Fact]
        public async Task Syncs_fill_the_tables_from_the_remote_and_stop_at_the_first_failure()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            Serve(folder, "companies", "Acme");
            Serve(folder, "custom-forms", "Intake");
            Serve(folder, "question-rights", "Read");
            var remote = RemoteHost.RemoteHost.Build(new[] { folder, "--urls", "http://127.0.0.1:0" });
            await remote.StartAsync();
            ComplianceTestModule.RemoteServiceBaseUrl =
                remote.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First() + "/";
            try
            {
                InitializeAbp();
                Assert.Equal("Acme,Intake,Read", await NamesOnceCompanyIs("Acme"));

                // Known ids get the new name; without custom forms, question rights are not reached.
                Serve(folder, "companies", "Acme Ltd");
                File.Delete(Path.Combine(folder, "custom-forms.json"));
                Serve(folder, "question-rights", "Write");
                Resolve<ComplianceWebCoreModule>().PostInitialize();
                Assert.Equal("Acme Ltd,Intake,Read", await NamesOnceCompanyIs("Acme Ltd"));
            }
            finally
            {
                ComplianceTestModule.RemoteServiceBaseUrl = "http://127.0.0.1:9/";
                await remote.StopAsync();
            }
        }
    }
}

/*
 * End-to-end tests start the real web host through WebApplicationFactory, pointed at its own
 * SQLite file and at a RemoteHost app that serves JSON lists from a temporary folder. HostFixture
 * writes the three lists and starts the remote app before the factory builds the host, because
 * ConfigureWebHost reads the remote's bound address. HostTests shares one fixture, so its tests
 * share one host, database and folder. The sync test polls the database for the synced company,
 * edits the served files, runs the web module's PostInitialize again and checks which names
 * changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Abp.Dependency;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Peltafen.Compliance.EntityFrameworkCore;
using Peltafen.Compliance.Web;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    /// <summary>
    /// The host as it starts, with a SQLite file of its own and the remote stand-in serving a
    /// company, a custom form and a question right.
    /// </summary>
    public class HostFixture : WebApplicationFactory<Program>
    {
        /// <summary>
        /// The same folder holds the served JSON files and the host's database file, so deleting it
        /// on dispose removes both.
        /// </summary>
        public readonly string RemoteFolder = Directory.CreateTempSubdirectory().FullName;
        private readonly WebApplication _remote;

        public HostFixture()
        {
            Serve("companies", "Acme");
            Serve("custom-forms", "Intake");
            Serve("question-rights", "Read");
            // Port 0 lets the system pick a free port; the address actually bound is read in
            // ConfigureWebHost.
            _remote = RemoteHost.RemoteHost.Build(new[] { RemoteFolder, "--urls", "http://127.0.0.1:0" });
            _remote.StartAsync().GetAwaiter().GetResult();
        }

        public void Serve(string name, string value)
        {
            // Each list holds one item with id 4, e.g. Serve("companies", "Acme") writes
            // [{"id":4,"name":"Acme"}], so a later Serve with a new name renames the same row.
            File.WriteAllText(Path.Combine(RemoteFolder, name + ".json"), "[{\"id\":4,\"name\":\"" + value + "\"}]");
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            var remoteAddress = _remote.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(RemoteFolder, "compliance.db"));
            builder.UseSetting("App:RemoteServiceBaseUrl", remoteAddress + "/");
            // The Swagger page test expects this path base in its "/compliance/api" endpoint.
            builder.UseSetting("App:PathBase", "/compliance");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // xunit disposes the factory both ways, and each way comes here.
            if (Directory.Exists(RemoteFolder))
            {
                // Only the first of the two dispose passes finds the folder, so the remote app is
                // stopped and the folder deleted once.
                _remote.StopAsync().GetAwaiter().GetResult();
                // Clearing the SQLite pools lets go of the database file so the folder can be
                // deleted.
                SqliteConnection.ClearAllPools();
                Directory.Delete(RemoteFolder, true);
            }
        }
    }

    public class HostTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _host;
        private readonly HttpClient _client;

        public HostTests(HostFixture host)
        {
            _host = host;
            // CreateClient builds and starts the host on first use, calling ConfigureWebHost.
            _client = host.CreateClient();
        }

        [Fact]
        public async Task Swagger_json_holds_the_application_services()
        {
            Assert.Contains("\"operationId\": \"Session_GetCurrentLoginInformations\"", await _client.GetStringAsync("/swagger/v1/swagger.json"));
        }

        [Fact]
        public async Task Swagger_page_holds_the_api_base_address()
        {
            Assert.Contains("var serviceEndpoint = \"/compliance/api\";", await _client.GetStringAsync("/swagger/index.html"));
        }

        [Fact]
        public async Task Session_endpoint_answers()
        {
            // Nobody is signed in, so the session reports null user and tenant ids.
            Assert.Contains("\"result\":{\"userId\":null,\"tenantId\":null}",
                await _client.GetStringAsync("/api/services/app/Session/GetCurrentLoginInformations"));
        }

        // The names in the three tables once the company is stored under the given name.
        private async Task<string> NamesOnceCompanyIs(string name)
        {
            // Polls up to 100 times with a 100 ms pause, about ten seconds plus query time, then
            // returns a message the failing assert shows.
            for (var i = 0; i < 100; i++)
            {
                // A fresh DbContext from the host's container each pass, so each check sees the
                // rows stored so far.
                using (var context = IocManager.Instance.ResolveAsDisposable<ComplianceDbContext>())
                {
                    var db = context.Object;
                    if (await db.Companies.AnyAsync(c => c.Name == name))
                    {
                        // After the company appears, a further wait gives the custom form and
                        // question right syncs time to store their rows before reading.
                        await Task.Delay(500);
                        // Names are joined in table order, companies then custom forms then
                        // question rights, e.g. "Acme,Intake,Read".
                        return string.Join(",", db.Companies.Select(c => c.Name)
                            .Concat(db.CustomForms.Select(c => c.Name))
                            .Concat(db.QuestionRights.Select(c => c.Name)));
                    }
                }

                await Task.Delay(100);
            }

            return "no company named " + name;
        }

        [Fact]
        public async Task Host_data_syncs_fill_the_tables_and_stop_at_the_first_failure()
        {
            Assert.Equal("Acme,Intake,Read", await NamesOnceCompanyIs("Acme"));

            // Known ids get the new name; without custom forms, question rights are not reached.
            _host.Serve("companies", "Acme Ltd");
            // Without the file the remote answers 404 for custom forms.
            File.Delete(Path.Combine(_host.RemoteFolder, "custom-forms.json"));
            // This new name must not arrive: the sync stops at the custom forms failure before
            // question rights.
            _host.Serve("question-rights", "Write");
            // Running PostInitialize again starts the syncs anew against the changed files.
            IocManager.Instance.Resolve<ComplianceWebCoreModule>().PostInitialize();
            // The company is renamed, while the custom form and the question right keep their
            // earlier names.
            Assert.Equal("Acme Ltd,Intake,Read", await NamesOnceCompanyIs("Acme Ltd"));
        }
    }
}

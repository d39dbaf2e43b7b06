using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Abp.Dependency;
using Microsoft.Extensions.Configuration;
using Peltafen.Compliance.EntityFrameworkCore;

namespace Peltafen.Compliance.Startup
{
    /// <summary>
    /// Fetches GET {App:RemoteServiceBaseUrl}api/{resource}, a JSON array of { id, name }, and stores
    /// it: a new Id is inserted, a known one gets the new Name. An HTTP failure throws.
    /// Created with new, so it takes its services from IocManager.Instance.
    /// </summary>
    public abstract class RemoteHostDataSyncService<TEntity> : IHostDataSyncronizationService
        where TEntity : HostDataEntity
    {
        private readonly string _resource;

        protected RemoteHostDataSyncService(string resource)
        {
            _resource = resource;
        }

        public async Task Sync()
        {
            var baseUrl = IocManager.Instance.Resolve<IConfiguration>()["App:RemoteServiceBaseUrl"];

            List<TEntity> items;
            using (var client = new HttpClient())
            {
                items = await client.GetFromJsonAsync<List<TEntity>>(baseUrl + "api/" + _resource);
            }

            using (var context = IocManager.Instance.ResolveAsDisposable<ComplianceDbContext>())
            {
                var table = context.Object.Set<TEntity>();
                foreach (var item in items)
                {
                    var stored = await table.FindAsync(item.Id);
                    if (stored == null)
                    {
                        table.Add(item);
                    }
                    else
                    {
                        stored.Name = item.Name;
                    }
                }

                await context.Object.SaveChangesAsync();
            }
        }
    }
}

/*
 * Syncs companies from the remote api/companies endpoint into the Companies table.
 */
using Peltafen.Compliance.Startup;

namespace Peltafen.Compliance.MultiTenancy
{
    public class RemoteCompanyDataSyncService : RemoteHostDataSyncService<Company>
    {
        public RemoteCompanyDataSyncService()
            : base("companies")
        {
        }
    }
}

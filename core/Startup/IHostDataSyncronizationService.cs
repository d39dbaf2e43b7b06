/*
 * One sync step; RemoteHostDataSyncService fetches rows and inserts or updates them.
 */
using System.Threading.Tasks;

namespace Peltafen.Compliance.Startup
{
    public interface IHostDataSyncronizationService
    {
        Task Sync();
    }
}

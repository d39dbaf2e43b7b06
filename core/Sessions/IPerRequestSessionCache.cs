/*
 * Gives the current user and tenant ids; PerRequestSessionCache keys its cache by request.
 */
using System.Threading.Tasks;
using Peltafen.Compliance.Sessions.Dto;

namespace Peltafen.Compliance.Sessions
{
    public interface IPerRequestSessionCache
    {
        Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformationsAsync();
    }
}

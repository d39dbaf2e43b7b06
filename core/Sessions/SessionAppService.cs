/*
 * Copies UserId and TenantId straight from AbpSession into a new output. Nothing is awaited, so
 * the task it returns is already complete, and an anonymous host session gives null for both.
 */
using System.Threading.Tasks;
using Abp.Application.Services;
using Peltafen.Compliance.Sessions.Dto;

namespace Peltafen.Compliance.Sessions
{
    public class SessionAppService : ApplicationService, ISessionAppService
    {
        public Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformations()
        {
            return Task.FromResult(new GetCurrentLoginInformationsOutput
            {
                UserId = AbpSession.UserId,
                TenantId = AbpSession.TenantId
            });
        }
    }
}

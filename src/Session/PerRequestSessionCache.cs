/*
 * Caches the current login information for one HTTP request: the first call stores the session app
 * service result in HttpContext.Items under the key from GetCacheKey, and later calls in that
 * request cast the stored value back.
 */
using System.Threading.Tasks;
using Peltafen.Compliance.Sessions;
using Peltafen.Compliance.Sessions.Dto;
using Abp.Dependency;
using Abp.Runtime.Session;
using Abp.Threading;
using Microsoft.AspNetCore.Http;

namespace Peltafen.Compliance.Web.Session
{
    public partial class PerRequestSessionCache : IPerRequestSessionCache, ITransientDependency
    {
        public async Task<GetCurrentLoginInformationsOutput> GetCurrentLoginInformationsAsync()
        {
            var context = _httpContextAccessor.HttpContext;

            if (context != null)
            {
                var cacheKey = GetCacheKey(context);
                if (!context.Items.ContainsKey(cacheKey))
                {
                    context.Items[cacheKey] = await _sessionAppService.GetCurrentLoginInformations();
                }

                return (GetCurrentLoginInformationsOutput)context.Items[cacheKey];
            }

            // Without an HttpContext, as in background work, nothing is cached and each call goes
            // to the service.
            return await _sessionAppService.GetCurrentLoginInformations();
        }
    }
}

/*
 * Holds PerRequestSessionCache's injected HTTP context accessor and session service. It builds the
 * cache key from the class name and the request's TraceIdentifier, so each request gets its own
 * key.
 */
using Microsoft.AspNetCore.Http;
using Peltafen.Compliance.Sessions;

namespace Peltafen.Compliance.Web.Session
{
    public partial class PerRequestSessionCache
    {
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly ISessionAppService _sessionAppService;

        public PerRequestSessionCache(IHttpContextAccessor httpContextAccessor, ISessionAppService sessionAppService)
        {
            _httpContextAccessor = httpContextAccessor;
            _sessionAppService = sessionAppService;
        }

        private static string GetCacheKey(HttpContext context)
        {
            // A request whose TraceIdentifier is "abc:1" gives the key
            // "PerRequestSessionCache_abc:1".
            return nameof(PerRequestSessionCache) + "_" + context.TraceIdentifier;
        }
    }
}

/*
 * Checks that the per-request session cache returns one login-information object while an
 * HttpContext is attached, and reads the session again once no context is present.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Peltafen.Compliance.Sessions;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class SessionCacheTests : ComplianceTestBase
    {
        [Fact]
        public async Task Caches_the_login_information_for_the_request_only()
        {
            var accessor = Resolve<IHttpContextAccessor>();
            var cache = Resolve<IPerRequestSessionCache>();
            AbpSession.TenantId = 3;
            AbpSession.UserId = 7;

            // Attaching a context gives the cache a request to keep its result in. Switching the
            // session user to 8 afterwards shows that the object captured with user 7 is returned
            // again rather than re-read.
            accessor.HttpContext = new DefaultHttpContext();
            var first = await cache.GetCurrentLoginInformationsAsync();
            AbpSession.UserId = 8;
            Assert.Same(first, await cache.GetCurrentLoginInformationsAsync());
            Assert.Equal(7, first.UserId);
            Assert.Equal(3, first.TenantId);

            // With the context removed, the call reflects the current session, user 8, instead of
            // the earlier object.
            accessor.HttpContext = null;
            Assert.Equal(8, (await cache.GetCurrentLoginInformationsAsync()).UserId);
        }
    }
}

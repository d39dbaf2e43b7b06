// Stand-in for the Abp.RedisCache package, which is not served here.
// ComplianceWebCoreModule only depends on this module and nothing calls UseRedis; it adds nothing.
using Abp.Modules;

namespace Abp.Runtime.Caching.Redis
{
    public class AbpRedisCacheModule : AbpModule
    {
    }
}

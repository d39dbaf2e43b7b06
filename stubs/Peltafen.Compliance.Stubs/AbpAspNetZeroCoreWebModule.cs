// Stand-in for the Abp.AspNetZeroCore.Web package, which is not served here.
// ComplianceWebCoreModule only depends on this module; it adds nothing.
using Abp.Modules;

namespace Abp.AspNetZeroCore.Web
{
    public class AbpAspNetZeroCoreWebModule : AbpModule
    {
    }
}

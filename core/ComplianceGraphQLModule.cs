/*
 * An ABP module that overrides none of the base module's startup methods.
 */
using Abp.Modules;

namespace Peltafen.Compliance
{
    public class ComplianceGraphQLModule : AbpModule
    {
    }
}

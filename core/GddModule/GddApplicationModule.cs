/*
 * Empty ABP module; it overrides none of AbpModule's startup steps.
 */
using Abp.Modules;

namespace Peltafen.Compliance.GddModule
{
    public class GddApplicationModule : AbpModule
    {
    }
}

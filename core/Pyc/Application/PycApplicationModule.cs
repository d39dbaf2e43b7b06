/*
 * Empty ABP module; it overrides none of AbpModule's startup steps.
 */
using Abp.Modules;

namespace Peltafen.Compliance.Pyc.Application
{
    public class PycApplicationModule : AbpModule
    {
    }
}

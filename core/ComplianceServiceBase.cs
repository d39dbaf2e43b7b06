using Abp;

namespace Peltafen.Compliance
{
    /// <summary>
    /// Base of the product's services: L() reads the Compliance localization source.
    /// </summary>
    public abstract class ComplianceServiceBase : AbpServiceBase
    {
        protected ComplianceServiceBase()
        {
            LocalizationSourceName = ComplianceConsts.LocalizationSourceName;
        }
    }
}

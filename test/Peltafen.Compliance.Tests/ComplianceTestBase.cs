using Abp.Dependency;
using Abp.TestBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peltafen.Compliance.Tests
{
    public abstract class ComplianceTestBase : AbpIntegratedTestBase<ComplianceTestModule>
    {
        protected ComplianceTestBase(bool initializeAbp = true, IIocManager iocManager = null)
            : base(initializeAbp, iocManager)
        {
        }
    }
}

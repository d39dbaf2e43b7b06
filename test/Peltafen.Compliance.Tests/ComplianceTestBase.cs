/*
 * Base for integration tests that boot ComplianceTestModule; the assembly attribute runs all test
 * classes one after another.
 */
using Abp.TestBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peltafen.Compliance.Tests
{
    public abstract class ComplianceTestBase : AbpIntegratedTestBase<ComplianceTestModule>
    {
    }
}

/*
 * Checks that the recaptcha validator accepts a non-blank token and refuses a whitespace-only one
 * with a UserFriendlyException carrying this message.
 */
using System.Threading.Tasks;
using Abp.UI;
using Peltafen.Compliance.Security.Recaptcha;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class RecaptchaTests : ComplianceTestBase
    {
        [Fact]
        public async Task Passes_a_token_and_refuses_a_blank_one()
        {
            var validator = Resolve<IRecaptchaValidator>();

            await validator.ValidateAsync("a-token");
            var refused = await Assert.ThrowsAsync<UserFriendlyException>(() => validator.ValidateAsync(" "));
            Assert.Equal("recaptcha_validation_fail", refused.Message);
        }
    }
}

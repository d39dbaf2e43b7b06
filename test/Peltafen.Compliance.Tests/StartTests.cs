/*
 * Confirms that Farsi is an active language and that the compliance localization source returns
 * the expected Farsi text for the demo-settings message.
 */
using System.Globalization;
using Abp.Localization;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class StartTests : ComplianceTestBase
    {
        [Fact]
        public void Compliance_source_answers_in_farsi()
        {
            var localization = Resolve<ILocalizationManager>();
            var languages = Resolve<ILanguageManager>();

            Assert.Contains(languages.GetActiveLanguages(), l => l.Name == "fa");
            // The culture is passed explicitly, so the fa translation is fetched whatever the
            // thread's current culture is.
            Assert.Equal("تغییر تنظیمات مستاجر یا کاربر در اینجا ممکن نیست.",
                localization.GetString(ComplianceConsts.LocalizationSourceName, "ChangingTenantOrUserSettingsIsNotPossibleForDemo", new CultureInfo("fa")));
        }
    }
}

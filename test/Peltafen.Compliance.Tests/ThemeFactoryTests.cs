/*
 * Checks that the UI customizer factory resolves the Theme11 customizer both for the current theme
 * and for an explicitly named other theme.
 */
using System.Threading.Tasks;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.Web.UiCustomization.Metronic;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class ThemeFactoryTests : ComplianceTestBase
    {
        [Fact]
        public async Task Every_theme_gets_the_theme11_customizer()
        {
            var factory = Resolve<IUiThemeCustomizerFactory>();

            Assert.IsType<Theme11UiCustomizer>(await factory.GetCurrentUiCustomizer());
            // Naming theme2 shows that a theme other than the current one still maps to the same
            // customizer.
            Assert.IsType<Theme11UiCustomizer>(factory.GetUiCustomizer("theme2"));
        }
    }
}

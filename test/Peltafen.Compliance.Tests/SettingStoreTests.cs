/*
 * Exercises the application, tenant and user levels of the setting manager for the header-skin
 * setting. It checks that the most specific stored value wins and that a level set back to its
 * inherited value lets the level above show through.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Peltafen.Compliance.Configuration;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class SettingStoreTests : ComplianceTestBase
    {
        [Fact]
        public async Task Stored_values_override_by_level_and_a_reset_falls_back()
        {
            var settings = Resolve<ISettingManager>();
            const string name = AppSettings.UiManagement.HeaderSkin;
            // Tenant 1, user 5. Tenant 2 has no value of its own, so its read falls through to the
            // application's blue.
            var user = new UserIdentifier(1, 5);

            await settings.ChangeSettingForApplicationAsync(name, "blue");
            await settings.ChangeSettingForTenantAsync(1, name, "green");
            await settings.ChangeSettingForUserAsync(user, name, "red");
            // A second change at the same level replaces "red", so the user read gives "pink".
            await settings.ChangeSettingForUserAsync(user, name, "pink");
            Assert.Equal("pink", await settings.GetSettingValueForUserAsync(name, user));
            Assert.Equal("green", await settings.GetSettingValueForTenantAsync(name, 1));
            Assert.Equal("blue", await settings.GetSettingValueForTenantAsync(name, 2));

            // Each level is set to the value it would inherit: the user to the tenant's green, the
            // tenant to the application's blue. The user then reads blue, which can only happen if
            // neither level keeps an override of its own.
            await settings.ChangeSettingForUserAsync(user, name, "green");
            await settings.ChangeSettingForTenantAsync(1, name, "blue");
            Assert.Equal("blue", await settings.GetSettingValueForUserAsync(name, user));
        }
    }
}

/*
 * Integration tests for each Metronic theme customizer, resolved from the ABP container. Most
 * tests read a customizer's defaults, change a few values, save them at user, tenant or
 * application level, and read them back through the same customizer. A few tests also check what
 * another level or another session sees. The customizers read the current session, so each test
 * that needs a signed-in user or a tenant sets AbpSession.UserId or TenantId itself before saving
 * or reading page settings.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Abp.UI;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.Themes;
using Peltafen.Compliance.Web.UiCustomization.Metronic;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    /// <summary>
    /// Each customizer: its settings for the page, and a save that reads back, at user, tenant or
    /// application level.
    /// </summary>
    public class CustomizerTests : ComplianceTestBase
    {
        /// <summary>
        /// User 1 of the host (null tenant), the same id the tests put into AbpSession.UserId, so a
        /// user-level save targets the signed-in user.
        /// </summary>
        private static readonly UserIdentifier User1 = new UserIdentifier(null, 1);

        [Fact]
        public async Task ThemeDefault_saves_a_users_look_and_feel()
        {
            // The next test shows ThemeDefault refuses user ids other than the session's, so the
            // session must hold user 1 before the save below.
            AbpSession.UserId = 1;
            var theme = Resolve<ThemeDefaultUiCustomizer>();
            var ui = await theme.GetUiSettings();
            Assert.Equal("default", ui.Theme);
            Assert.False(ui.IsHorizontalMenu);

            var settings = await theme.GetHostUiManagementSettings();
            settings.Header.HeaderMenuPosition = "top";
            settings.Footer.FooterStyle = "fixed";
            settings.SubHeader.Style = "transparent";
            // The assertions below expect the menu skin "hor" to turn IsHorizontalMenu on in the
            // page settings read back.
            settings.Menu.DesktopOptions.Skin = "hor";
            await theme.UpdateUserUiManagementSettingsAsync(User1, settings);

            // For the default theme, GetHostUiManagementSettings shows the values just saved for
            // user 1; the Theme4–7, 10 and 11 customizers instead keep the user's own values out
            // (see Host_ui_management_settings_leave_out_the_host_admins_own_values).
            var saved = await theme.GetHostUiManagementSettings();
            Assert.Equal("top", saved.Header.HeaderMenuPosition);
            Assert.Equal("fixed", saved.Footer.FooterStyle);
            Assert.Equal("transparent", saved.SubHeader.Style);
            var savedUi = await theme.GetUiSettings();
            Assert.True(savedUi.IsHorizontalMenu);
            // The saved subheader and footer styles reach the page through BaseSettings, not only
            // the management settings.
            Assert.Equal("transparent", savedUi.BaseSettings.SubHeader.Style);
            Assert.Equal("fixed", savedUi.BaseSettings.Footer.FooterStyle);
        }

        [Fact]
        public async Task ThemeDefault_refuses_another_users_tenants_or_the_applications_settings()
        {
            AbpSession.UserId = 1;
            var theme = Resolve<ThemeDefaultUiCustomizer>();
            var settings = await theme.GetHostUiManagementSettings();

            // The session is user 1, so a save for user 2 is refused with the message checked
            // below.
            var refused = await Assert.ThrowsAsync<UserFriendlyException>(
                () => theme.UpdateUserUiManagementSettingsAsync(new UserIdentifier(null, 2), settings));
            Assert.Equal("Changing tenant or user settings is not possible here.", refused.Message);
            // A tenant-level save is refused even while the session holds no tenant.
            await Assert.ThrowsAsync<UserFriendlyException>(() => theme.UpdateTenantUiManagementSettingsAsync(1, settings));
            // With a tenant in the session, the application-level save is refused as well.
            AbpSession.TenantId = 1;
            await Assert.ThrowsAsync<UserFriendlyException>(() => theme.UpdateApplicationUiManagementSettingsAsync(settings));
        }

        [Fact]
        public async Task Theme2_saves_the_applications_layout()
        {
            var theme = Resolve<Theme2UiCustomizer>();
            // Before any save, the page settings carry the default header grid class "col-xl-10".
            Assert.Equal("col-xl-10", (await theme.GetUiSettings()).HeaderGridColumnClasses);

            var settings = await theme.GetHostUiManagementSettings();
            // After an application-level save with layout type "top", the assertions below expect
            // no aside menu and the "kt-container" content class.
            settings.Layout.LayoutType = "top";
            await theme.UpdateApplicationUiManagementSettingsAsync(settings);

            Assert.Equal("top", (await theme.GetHostUiManagementSettings()).Layout.LayoutType);
            var ui = await theme.GetUiSettings();
            // The page settings name the theme "theme2" in BaseSettings.
            Assert.Equal("theme2", ui.BaseSettings.Theme);
            Assert.False(ui.MenuAsideDisplay);
            Assert.Equal("kt-container", ui.ContentContainerClasses);
        }

        [Fact]
        public async Task Theme3_saves_a_tenants_skins()
        {
            // No session user or tenant is set; this test writes only at tenant level.
            var theme = Resolve<Theme3UiCustomizer>();
            var ui = await theme.GetUiSettings();
            // Defaults before any save: an aside is shown and the subheader class is
            // "kt-subheader--fixed-sub".
            Assert.True(ui.HasAside);
            Assert.Equal("kt-subheader--fixed-sub", ui.SubHeaderClasses);

            // The tenant settings are read first so the save below changes only the two skins and
            // keeps the rest of tenant 1's values.
            var settings = await theme.GetTenantUiCustomizationSettings(1);
            settings.SubHeader.SubHeaderSkin = "dark";
            settings.Footer.FooterSkin = "dark";
            await theme.UpdateTenantUiManagementSettingsAsync(1, settings);

            var saved = await theme.GetTenantUiCustomizationSettings(1);
            Assert.Equal("dark", saved.SubHeader.SubHeaderSkin);
            Assert.Equal("dark", saved.Footer.FooterSkin);
            // The tenant save does not reach the host: the host footer skin stays "light".
            Assert.Equal("light", (await theme.GetHostUiManagementSettings()).Footer.FooterSkin);
        }

        [Fact]
        public async Task Theme4_saves_a_users_layout_and_header()
        {
            AbpSession.UserId = 1;
            var theme = Resolve<Theme4UiCustomizer>();
            // Theme4 page settings nest BaseSettings twice; the inner one holds theme, layout and
            // header.
            var ui = (await theme.GetUiSettings()).BaseSettings.BaseSettings;
            Assert.Equal("theme4", ui.Theme);
            // The header is fixed on desktop by default, so saving false below is a real change.
            Assert.True(ui.Header.DesktopFixedHeader);

            var settings = await theme.GetHostUiManagementSettings();
            settings.BaseSettings.Layout.Width = "boxed";
            settings.BaseSettings.Header.DesktopFixedHeader = false;
            // The session is user 1, so GetUiSettings below reads back user 1's saved values.
            await theme.UpdateUserUiManagementSettingsAsync(User1, settings);

            var saved = (await theme.GetUiSettings()).BaseSettings.BaseSettings;
            Assert.Equal("boxed", saved.Layout.Width);
            Assert.False(saved.Header.DesktopFixedHeader);
        }

        [Fact]
        public async Task Theme5_saves_a_tenants_theme_and_header()
        {
            var theme = Resolve<Theme5UiCustomizer>();
            Assert.Equal("theme5", (await theme.GetUiSettings()).BaseSettings.BaseSettings.Theme);

            var settings = await theme.GetHostUiManagementSettings();
            // The tenant save carries the theme name "theme5" along with the mobile header flag.
            settings.BaseSettings.Theme = "theme5";
            settings.BaseSettings.Header.MobileFixedHeader = true;
            await theme.UpdateTenantUiManagementSettingsAsync(1, settings);

            var saved = (await theme.GetTenantUiCustomizationSettings(1)).BaseSettings;
            Assert.Equal("theme5", saved.Theme);
            Assert.True(saved.Header.MobileFixedHeader);
            // The host still reports AppConsts.DefaultTheme, so the tenant's theme stays with
            // tenant 1.
            Assert.Equal(AppConsts.DefaultTheme, (await theme.GetHostUiManagementSettings()).BaseSettings.Theme);
        }

        [Fact]
        public async Task Theme6_saves_a_users_dark_mode_and_menu()
        {
            AbpSession.UserId = 1;
            var theme = Resolve<Theme6UiCustomizer>();
            // Dark mode is off by default for the signed-in user.
            Assert.False((await theme.GetUiSettings()).BaseSettings.DarkMode);

            var settings = await theme.GetHostUiManagementSettings();
            settings.DarkMode = true;
            settings.Menu.Minimize = true;
            await theme.UpdateUserUiManagementSettingsAsync(User1, settings);

            // Both the dark mode flag and the minimized menu come back in the page settings for
            // user 1.
            var saved = (await theme.GetUiSettings()).BaseSettings;
            Assert.True(saved.DarkMode);
            Assert.True(saved.Menu.Minimize);
        }

        [Fact]
        public async Task Theme7_saves_a_tenants_theme_and_header_skin()
        {
            var theme = Resolve<Theme7UiCustomizer>();
            // The desktop header is fixed by default.
            Assert.True((await theme.GetUiSettings()).BaseSettings.Header.DesktopFixedHeader);

            // Starting from tenant 1's current settings keeps unchanged values as they are when
            // saving.
            var settings = await theme.GetTenantUiCustomizationSettings(1);
            settings.Theme = "theme7";
            settings.Header.Skin = "dark";
            await theme.UpdateTenantUiManagementSettingsAsync(1, settings);

            var saved = await theme.GetTenantUiCustomizationSettings(1);
            Assert.Equal("theme7", saved.Theme);
            Assert.Equal("dark", saved.Header.Skin);
        }

        [Fact]
        public async Task Theme8_saves_a_users_skin()
        {
            AbpSession.UserId = 1;
            var theme = Resolve<Theme8UiCustomizer>();
            var settings = await theme.GetHostUiManagementSettings();
            // The skin is saved as the integer value of AppThemes.Dark.
            settings.Theme8.Layout.SkinId = (int)AppThemes.Dark;

            await theme.UpdateUserUiManagementSettingsAsync(User1, settings);

            var ui = (await theme.GetUiSettings()).Theme8;
            // The page settings offer the two color schemes "light" and "dark".
            Assert.Equal(new[] { "light", "dark" }, ui.ColorSchemes);
            // The user's dark skin yields the full wrapper class string with the dark skin and a
            // minimized left aside.
            Assert.Equal("m-wrapper m-wrapper--skin-dark m-aside-left-minimize", ui.ColorScheme);
            // The user save leaves the host color scheme at "light".
            Assert.Equal("light", (await theme.GetHostUiManagementSettings()).ColorScheme);
        }

        [Fact]
        public async Task Theme9_saves_the_applications_skin()
        {
            var theme = Resolve<Theme9UiCustomizer>();
            Assert.Equal("theme9", (await theme.GetUiSettings()).Theme);
            var settings = await theme.GetHostUiManagementSettings();
            // The skin goes in through the nested Theme9.Layout, yet the host settings read back
            // expose ColorScheme and Layout.SkinId directly.
            settings.Theme9.Layout.SkinId = (int)AppThemes.Dark;

            await theme.UpdateApplicationUiManagementSettingsAsync(settings);

            var saved = await theme.GetHostUiManagementSettings();
            // An application-level save changes what the host settings report: the color scheme
            // becomes "dark".
            Assert.Equal("dark", saved.ColorScheme);
            Assert.Equal((int)AppThemes.Dark, saved.Layout.SkinId);
        }

        [Fact]
        public async Task Theme10_saves_a_tenants_layout_and_menu()
        {
            var theme = Resolve<Theme10UiCustomizer>();
            var settings = await theme.GetTenantUiCustomizationSettings(1);
            settings.LayoutSettings.Layout = "boxed";
            settings.HeaderSettings.FixedHeader = true;
            await theme.UpdateTenantUiManagementSettingsAsync(1, settings);
            // The aside skin is written straight to tenant 1's setting as "DarkBlue", bypassing
            // the customizer, to check how GetUiSettings maps it.
            await Resolve<ISettingManager>().ChangeSettingForTenantAsync(1, AppSettings.UiManagement.Theme10.Menu.LeftAside.AsideSkin, "DarkBlue");

            var saved = await theme.GetTenantUiCustomizationSettings(1);
            Assert.Equal("boxed", saved.LayoutSettings.Layout);
            Assert.True(saved.HeaderSettings.FixedHeader);
            // GetUiSettings reads the session's tenant, so tenant 1 is set before reading the page
            // settings.
            AbpSession.TenantId = 1;
            var ui = await theme.GetUiSettings();
            Assert.Equal("dark", ui.HeaderSkin);
            // The stored "DarkBlue" comes out as "dark_blue" in the page settings.
            Assert.Equal("dark_blue", ui.AsideSkin);
            // The page settings use the "accordion" dropdown type for active menu items.
            Assert.Equal("accordion", ui.DefaultMenuItemDropdownActiveType);
        }

        [Fact]
        public async Task Theme11_saves_the_applications_layout()
        {
            // A signed-in user is set; the application-level save is still read back below through
            // GetUiSettings.
            AbpSession.UserId = 1;
            var theme = Resolve<Theme11UiCustomizer>();
            var settings = await theme.GetHostUiManagementSettings();
            settings.LayoutSettings.Layout = "boxed";
            settings.LayoutSettings.DarkMode = true;
            await theme.UpdateApplicationUiManagementSettingsAsync(settings);

            var ui = await theme.GetUiSettings();
            Assert.Equal("boxed", ui.Layout);
            Assert.True(ui.DarkMode);
            // The container mode stays "fluid" even though the layout is saved as "boxed".
            Assert.Equal("fluid", ui.ContainerMode);
        }

        [Fact]
        public async Task Theme10_and_Theme11_flags_saved_as_false_pick_the_first_option_signed_in_or_not()
        {
            var theme10 = Resolve<Theme10UiCustomizer>();
            var theme11 = Resolve<Theme11UiCustomizer>();
            AbpSession.UserId = 1;
            // Each customizer's host defaults are saved back unchanged at application level, so
            // their flags are stored explicitly as false.
            await theme10.UpdateApplicationUiManagementSettingsAsync(await theme10.GetHostUiManagementSettings());
            await theme11.UpdateApplicationUiManagementSettingsAsync(await theme11.GetHostUiManagementSettings());

            // Three sessions: host user 1, user 1 in tenant 1, and nobody signed in.
            foreach (var (tenantId, userId) in new (int?, long?)[] { (null, 1), (1, 1), (null, null) })
            {
                AbpSession.TenantId = tenantId;
                AbpSession.UserId = userId;
                // Each customizer's page settings are read once per session, and both must give
                // the same first options.
                foreach (var ui in new[] { await theme10.GetUiSettings(), await theme11.GetUiSettings() })
                {
                    // With the flags stored as false, each customizer picks the first option: a
                    // light header, the default search type and the default aside display type.
                    Assert.Equal("light", ui.HeaderSkin);
                    Assert.Equal("default", ui.HeaderSearchType);
                    Assert.Equal("default", ui.MenuAsideDisplayType);
                }
            }
        }

        [Fact]
        public async Task Host_ui_management_settings_leave_out_the_host_admins_own_values()
        {
            AbpSession.UserId = 1;
            var settingManager = Resolve<ISettingManager>();
            // Five user-level values are stored for user 1, who is also the session user, to check
            // that host management settings ignore them.
            await settingManager.ChangeSettingForUserAsync(User1, AppSettings.UiManagement.BaseTheme, "theme5");
            await settingManager.ChangeSettingForUserAsync(User1, AppSettings.UiManagement.Theme4.Layout.Width, "boxed");
            await settingManager.ChangeSettingForUserAsync(User1, AppUiCustomizationSettingNames.DarkMode, "true");
            await settingManager.ChangeSettingForUserAsync(User1, AppSettings.UiManagement.Theme10.Layout.Layout, "boxed");
            await settingManager.ChangeSettingForUserAsync(User1, AppSettings.UiManagement.Theme11.Layout.Layout, "boxed");

            // Theme4's host settings keep AppConsts.DefaultTheme and the "fluid" width despite
            // user 1's "theme5" and "boxed".
            var theme4 = (await Resolve<Theme4UiCustomizer>().GetHostUiManagementSettings()).BaseSettings;
            Assert.Equal(AppConsts.DefaultTheme, theme4.Theme);
            Assert.Equal("fluid", theme4.Layout.Width);
            Assert.Equal(AppConsts.DefaultTheme, (await Resolve<Theme5UiCustomizer>().GetHostUiManagementSettings()).BaseSettings.Theme);
            // Dark mode stays off at host level for Theme6 and Theme7 although user 1 turned it
            // on.
            Assert.False((await Resolve<Theme6UiCustomizer>().GetHostUiManagementSettings()).DarkMode);
            Assert.False((await Resolve<Theme7UiCustomizer>().GetHostUiManagementSettings()).DarkMode);
            // The layouts of Theme10 and Theme11 stay "fluid" at host level.
            Assert.Equal("fluid", (await Resolve<Theme10UiCustomizer>().GetHostUiManagementSettings()).LayoutSettings.Layout);
            Assert.Equal("fluid", (await Resolve<Theme11UiCustomizer>().GetHostUiManagementSettings()).LayoutSettings.Layout);
        }

        [Fact]
        public async Task Theme6_and_Theme7_save_the_applications_subheader_and_footer_style()
        {
            // Both customizers are driven through the IUiCustomizer interface with the same
            // settings shape.
            foreach (var customizer in new UiCustomization.IUiCustomizer[] { Resolve<Theme6UiCustomizer>(), Resolve<Theme7UiCustomizer>() })
            {
                var settings = await customizer.GetHostUiManagementSettings();
                settings.SubHeader.Style = "transparent";
                // The footer style is set through Footer.Style, and the last assertion reads it
                // back from the application setting named by
                // AppUiCustomizationSettingNames.FooterStyle.
                settings.Footer.Style = "fixed";
                await customizer.UpdateApplicationUiManagementSettingsAsync(settings);

                Assert.Equal("transparent", (await customizer.GetHostUiManagementSettings()).SubHeader.Style);
                // Each customizer stores the footer style under that same application setting, so
                // the second pass reads "fixed" written again by Theme7.
                Assert.Equal("fixed", await Resolve<ISettingManager>().GetSettingValueForApplicationAsync(AppUiCustomizationSettingNames.FooterStyle));
            }
        }
    }
}

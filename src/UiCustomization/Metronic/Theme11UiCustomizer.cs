/*
 * Maps stored Metronic theme 11 settings to the client UI settings and saves theme edits at user,
 * tenant or application level. GetUiSettings also passes Layout and DarkMode through to the
 * client, uses HeaderSelfDisplay to choose the header skin, and has no aside animation. The update
 * methods store booleans as lowercase text so the "false" tests match. The two management getters
 * read the same keys back as typed values, and no key for a hoverable menu dropdown is written or
 * read here.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Abp.Dependency;
using Abp.Extensions;
using Abp.Runtime.Session;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.UiCustomization.Dto;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    /// <summary>
    /// Registered as a singleton with no per-request state. UiThemeCustomizerFactory resolves this
    /// type for every theme name.
    /// </summary>
    public class Theme11UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Host requests read through the session, while tenant requests read tenant-scoped values,
        /// so a user's own settings take effect only for users without a tenant. For example, a
        /// host user who saved DarkMode true sees true even when the application value is false. A
        /// tenant user with the same user value sees the tenant's value instead.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            var tenantId = AbpSession.TenantId;
            // Host means no tenant (null or 0), signed in or not.
            var isHost = tenantId == null || tenantId == 0;

            // DarkMode is read as a typed bool and Layout as raw text, while the remaining flags
            // are compared as text.
            if (isHost)
            {
                // Reads resolve for the current session, so user values win over tenant and
                // application ones. Flags map to the second option unless stored as "false", and
                // MenuDropdown unless stored as exactly "0"; AsideSkin is snake-cased, e.g.
                // "DarkBlue" becomes "dark_blue".
                var hostUiCustomizationSettings = new UiCustomizationSettingsDto
                {
                    Layout = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme11.Layout.Layout),
                    DarkMode = await SettingManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Theme11.Layout.DarkMode),
                    HeaderSkin = (await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay)) == "false" ? "light" : "dark",
                    HeaderSearchType = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme11.Header.Search.SearchActive) == "false"
                        ? "default"
                        : "dropdown",
                    AsideSkin = (await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.AsideSkin))
                        .ToSnakeCase(),
                    MenuAsideDisplayType = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu)
                        == "false"
                        ? "default"
                        : "minimize",
                    DefaultMenuItemDropdownActiveType = await SettingManager.GetSettingValueAsync(
                        AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown
                    )
                    == "0"
                        ? "accordion"
                        : "dropdown",
                    BodyLoader = false,
                    ContainerMode = "fluid",
                    RightSideBarSkin = "dark",
                    ToogleTopbarMobile = false,
                    FooterMode = "static",
                };
                // Returning here keeps the host from reaching the tenant reads below, which need
                // tenantId.Value.
                return hostUiCustomizationSettings;
            }
            // Reached only with a tenant id that is neither null nor 0, so tenantId.Value does not
            // throw. User-level values are not consulted on this path. The mapping rules match the
            // host branch, so change both branches together.
            var tenantUiCustomizationSettings = new UiCustomizationSettingsDto
            {
                Layout = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Layout.Layout, tenantId.Value),
                DarkMode = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme11.Layout.DarkMode, tenantId.Value),
                HeaderSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay, tenantId.Value) ==
                "false"
                    ? "light"
                    : "dark",
                HeaderSearchType =
                    await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Header.Search.SearchActive, tenantId.Value) == "false"
                        ? "default"
                        : "dropdown",
                AsideSkin = (await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.AsideSkin, tenantId.Value))
                    .ToSnakeCase(),
                MenuAsideDisplayType = await SettingManager.GetSettingValueForTenantAsync(
                    AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu, tenantId.Value
                )
                == "false"
                    ? "default"
                    : "minimize",
                DefaultMenuItemDropdownActiveType = await SettingManager.GetSettingValueForTenantAsync(
                    AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown, tenantId.Value
                )
                == "0"
                    ? "accordion"
                    : "dropdown",
                BodyLoader = false,
                ContainerMode = "fluid",
                RightSideBarSkin = "dark",
                ToogleTopbarMobile = false,
                FooterMode = "static",
            };

            return tenantUiCustomizationSettings;
        }

        /// <summary>
        /// Six keys are written one after another, each awaited. Booleans become "true" or "false"
        /// through ToString().ToLower() because GetUiSettings tests for exactly "false". For
        /// example, HeaderSelfDisplay false is stored as "false" and later gives HeaderSkin
        /// "light".
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // Stored as given, and GetUiSettings passes it unchanged into the Layout field for the
            // client.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme11.Layout.Layout, settings.LayoutSettings.Layout);
            // The lowercase text parses back to a bool in the typed DarkMode reads of
            // GetUiSettings and the management getters.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme11.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay, settings.HeaderSettings.HeaderSelfDisplay.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme11.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(
                user,
                AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu,
                settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            // ToString on the string keeps the text unchanged. If MenuDropdown is null, this line
            // throws after the five calls above have already run.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown, settings.MenuSettings.MenuDropdown.ToString());
        }

        /// <summary>
        /// Same keys and text forms as the user update, for the given tenant. These are the values
        /// that the tenant branch of GetUiSettings and GetTenantUiCustomizationSettings read.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme11.Layout.Layout, settings.LayoutSettings.Layout);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme11.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay, settings.HeaderSettings.HeaderSelfDisplay.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme11.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(
                tenantId, AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu, settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            // As in the user update, ToString keeps the text as it is, and a null value throws
            // here.
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown, settings.MenuSettings.MenuDropdown.ToString());
        }

        /// <summary>
        /// Application-level copy of the same keys, read back by GetHostUiManagementSettings. The
        /// host branch of GetUiSettings also reads them when no user or tenant value exists.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme11.Layout.Layout, settings.LayoutSettings.Layout);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme11.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay, settings.HeaderSettings.HeaderSelfDisplay.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme11.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(
                AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu,
                settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            // Passed through without ToString, so a null MenuDropdown reaches the setting manager
            // instead of throwing in this method.
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown,
                settings.MenuSettings.MenuDropdown);
        }

        /// <summary>
        /// Application-scoped reads, so no user's or tenant's override appears here.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // Typed reads turn the stored lowercase text back into bools, so values saved by the
            // update methods round-trip. Theme is a fixed name rather than a setting.
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = "metronic-theme-11",
                },
                LayoutSettings = new ThemeLayoutSettingsDto
                {
                    Layout = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme11.Layout.Layout),
                    DarkMode = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme11.Layout.DarkMode),
                },
                HeaderSettings = new ThemeHeaderSettingsDto
                {
                    HeaderSelfDisplay = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay),
                    SearchActive = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme11.Header.Search.SearchActive),
                    DesktopSearchType = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme11.Header.Search.DesktopSearchType),
                },

                MenuSettings = new ThemeMenuSettingsDto
                {
                    DefaultMinimizedLeftMenu = await SettingManager.GetSettingValueForApplicationAsync<bool>(
                        AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu
                    ),
                    MenuDropdown = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown),
                }
            };
        }

        /// <summary>
        /// Same keys as the host getter, read at tenant scope for the given id, so it shows what
        /// UpdateTenantUiManagementSettingsAsync stored for that tenant.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = "metronic-theme-11",
                },
                LayoutSettings = new ThemeLayoutSettingsDto
                {
                    Layout = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Layout.Layout, tenantId),
                    DarkMode = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme11.Layout.DarkMode, tenantId),
                },
                HeaderSettings = new ThemeHeaderSettingsDto
                {
                    HeaderSelfDisplay = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme11.Header.HeaderSelfDisplay, tenantId),
                    SearchActive = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme11.Header.Search.SearchActive, tenantId),
                    DesktopSearchType = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Header.Search.DesktopSearchType, tenantId),
                },
                MenuSettings = new ThemeMenuSettingsDto
                {
                    DefaultMinimizedLeftMenu = await SettingManager.GetSettingValueForTenantAsync<bool>(
                        AppSettings.UiManagement.Theme11.Menu.LeftAside.DefaultMinimizedLeftMenu, tenantId
                    ),
                    MenuDropdown = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme11.Menu.LeftAside.MenuDropdown, tenantId),
                }
            };
        }
    }
}

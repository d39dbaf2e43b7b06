/*
 * Turns stored Metronic theme 10 settings into the UI settings the client layout uses, and writes
 * theme edits back at user, tenant or application level. GetUiSettings reads through the setting
 * manager and maps stored true/false text and menu values to layout option names, adding fixed
 * values for options that have no setting. The three update methods store booleans as lowercase
 * "true"/"false", the exact text GetUiSettings compares against. The two management getters read
 * the same keys back as typed values.
 */
using System.Globalization;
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
    /// Registered as a singleton, so it keeps no per-request state of its own. The current tenant
    /// comes from the inherited AbpSession on every call.
    /// </summary>
    public class Theme10UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Host and tenant requests read settings differently. The host branch uses
        /// session-resolved reads, so the signed-in user's own values apply. The tenant branch
        /// reads tenant-scoped values only, so user-level values written by
        /// UpdateUserUiManagementSettingsAsync do not reach tenant users here.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            var tenantId = AbpSession.TenantId;
            // Host means no tenant (null or 0), signed in or not.
            var isHost = tenantId == null || tenantId == 0;
            // Assigned in whichever branch runs. It is then copied into the DTO and also decides
            // whether AnimationSpeed is read at all.
            bool animateAsideMenu;

            if (isHost)
            {
                // Read before the DTO is built, because both the DTO and the speed lookup below
                // depend on it.
                animateAsideMenu = await SettingManager.GetSettingValueAsync<bool>(
                    AppSettings.UiManagement.Theme10.Layout.Aside.AnimateAsideMenu
                );

                // Each flag is compared to "false", as the updates store it: "false" picks the first
                // option, and any other stored text picks the second. MenuDropdown, free text,
                // picks the first only for exactly "0". AsideSkin is snake-cased, e.g. "DarkBlue"
                // becomes "dark_blue".
                var hostUiCustomizationSettings = new UiCustomizationSettingsDto
                {
                    HeaderSkin = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme10.Header.FixedHeader) == "false"
                        ? "light"
                        : "dark",
                    HeaderSearchType = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme10.Header.Search.SearchActive) == "false"
                        ? "default"
                        : "dropdown",
                    AsideSkin = (await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.AsideSkin))
                        .ToSnakeCase(),
                    MenuAsideDisplayType = await SettingManager.GetSettingValueAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu)
                        == "false"
                        ? "default"
                        : "minimize",
                    DefaultMenuItemDropdownActiveType = await SettingManager.GetSettingValueAsync(
                        AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown
                    )
                    == "0"
                        ? "accordion"
                        : "dropdown",
                    BodyLoader = false,
                    ContainerMode = "fluid",
                    RightSideBarSkin = "dark",
                    ToogleTopbarMobile = false,
                    FooterMode = "static",
                    AnimateAsideMenu = animateAsideMenu
                };

                // When animation is off, AnimationSpeed is not assigned, so the DTO keeps its
                // type's default and the speed setting is never read.
                if (animateAsideMenu)
                {
                    // The value is parsed as an int and formatted with the invariant culture, so
                    // the text does not vary with the server culture; for example, a stored "400"
                    // comes back as "400".
                    hostUiCustomizationSettings.AnimationSpeed = (
                            await SettingManager.GetSettingValueAsync<int>(
                                AppSettings.UiManagement.Theme10.Layout.Aside.AsideMenuAnimationSpeed
                            )
                        ).ToString(CultureInfo.InvariantCulture);
                }

                // Returning here keeps the host from falling through to the tenant reads below,
                // which need a tenant id.
                return hostUiCustomizationSettings;
            }

            // tenantId.Value cannot throw here, because the host check above has already returned
            // for null and for 0.
            animateAsideMenu = await SettingManager.GetSettingValueForTenantAsync<bool>(
                AppSettings.UiManagement.Theme10.Layout.Aside.AnimateAsideMenu, tenantId.Value
            );

            // Same rules and fixed values as the host branch, so keep the two mappings in step
            // when adding a field.
            var tenantUiCustomizationSettings = new UiCustomizationSettingsDto
            {
                HeaderSkin = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme10.Header.FixedHeader, tenantId.Value) == "false"
                    ? "light"
                    : "dark",
                HeaderSearchType = await SettingManager.GetSettingValueForTenantAsync(
                    AppSettings.UiManagement.Theme10.Header.Search.SearchActive, tenantId.Value
                )
                == "false"
                    ? "default"
                    : "dropdown",
                AsideSkin = (await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.AsideSkin, tenantId.Value))
                    .ToSnakeCase(),
                MenuAsideDisplayType = await SettingManager.GetSettingValueForTenantAsync(
                    AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu, tenantId.Value
                )
                == "false"
                    ? "default"
                    : "minimize",
                DefaultMenuItemDropdownActiveType = await SettingManager.GetSettingValueForTenantAsync(
                    AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown, tenantId.Value
                )
                == "0"
                    ? "accordion"
                    : "dropdown",
                BodyLoader = false,
                ContainerMode = "fluid",
                RightSideBarSkin = "dark",
                ToogleTopbarMobile = false,
                FooterMode = "static",
                AnimateAsideMenu = animateAsideMenu
            };

            // Same rule as the host branch: the speed is looked up, at tenant scope, only when
            // animation is on.
            if (animateAsideMenu)
            {
                tenantUiCustomizationSettings.AnimationSpeed =
                    (
                        await SettingManager.GetSettingValueForTenantAsync<int>(
                            AppSettings.UiManagement.Theme10.Layout.Aside.AsideMenuAnimationSpeed, tenantId.Value
                        )
                    ).ToString(CultureInfo.InvariantCulture);
            }

            // Holds tenant-resolved values plus the fixed defaults; nothing on this path depends
            // on which user is signed in.
            return tenantUiCustomizationSettings;
        }
        /// <summary>
        /// Writes seven keys one after another, each awaited. Booleans go through
        /// ToString().ToLower() because bool.ToString gives "True" or "False", while GetUiSettings
        /// tests for exactly "false". A stored "False" would therefore pick the second option.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // Layout is stored exactly as given; the two management getters read it back.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme10.Layout.Layout, settings.LayoutSettings.Layout);
            // For example, DarkMode true becomes "True" and is then stored as "true", which the
            // typed getters parse back to true.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme10.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            // FixedHeader false is stored as "false", which GetUiSettings maps to HeaderSkin
            // "light"; true is stored as "true" and maps to "dark".
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme10.Header.FixedHeader, settings.HeaderSettings.FixedHeader.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme10.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForUserAsync(
                user,
                AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu,
                settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            // Stored without any trimming or normalising, so a value such as " 0" with a leading
            // space later maps to dropdown, not accordion.
            await SettingManager.ChangeSettingForUserAsync(user, AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown, settings.MenuSettings.MenuDropdown);
            // HoverableMenuDropdown is read back by the management getters; GetUiSettings does not
            // map it.
            await SettingManager.ChangeSettingForUserAsync(
                user,
                AppSettings.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown,
                settings.MenuSettings.HoverableMenuDropdown.ToString().ToLower()
            );
        }

        /// <summary>
        /// Same seven keys and text forms as the user update, written for the given tenant. These
        /// are the values that the tenant branch of GetUiSettings and
        /// GetTenantUiCustomizationSettings read.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme10.Layout.Layout, settings.LayoutSettings.Layout);
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme10.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme10.Header.FixedHeader, settings.HeaderSettings.FixedHeader.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme10.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForTenantAsync(
                tenantId, AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu, settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            await SettingManager.ChangeSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown, settings.MenuSettings.MenuDropdown);
            await SettingManager.ChangeSettingForTenantAsync(
                tenantId, AppSettings.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown, settings.MenuSettings.HoverableMenuDropdown.ToString().ToLower()
            );
        }

        /// <summary>
        /// Same keys and text forms at application level, read back by GetHostUiManagementSettings.
        /// The host branch of GetUiSettings also sees them, unless a user or tenant value exists
        /// for the session.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme10.Layout.Layout, settings.LayoutSettings.Layout);
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme10.Layout.DarkMode, settings.LayoutSettings.DarkMode.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme10.Header.FixedHeader, settings.HeaderSettings.FixedHeader.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme10.Header.Search.SearchActive, settings.HeaderSettings.SearchActive.ToString().ToLower());
            await SettingManager.ChangeSettingForApplicationAsync(
                AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu,
                settings.MenuSettings.DefaultMinimizedLeftMenu.ToString().ToLower()
            );
            await SettingManager.ChangeSettingForApplicationAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown,
                settings.MenuSettings.MenuDropdown);
            await SettingManager.ChangeSettingForApplicationAsync(
                AppSettings.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown,
                settings.MenuSettings.HoverableMenuDropdown.ToString().ToLower()
            );
        }

        /// <summary>
        /// Application values, whoever calls, so no user or tenant override shows here.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // Typed reads turn the stored "true"/"false" back into bools, so values saved by the
            // update methods round-trip. Theme is a fixed name, not a setting, and the animation
            // keys are not part of this DTO.
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = "metronic-theme-10",
                },
                LayoutSettings = new ThemeLayoutSettingsDto
                {
                    Layout = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme10.Layout.Layout),
                    DarkMode = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme10.Layout.DarkMode)
                },
                HeaderSettings = new ThemeHeaderSettingsDto
                {
                    FixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme10.Header.FixedHeader),
                    SearchActive = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme10.Header.Search.SearchActive),
                    DesktopSearchType = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme10.Header.Search.DesktopSearchType),
                },
                MenuSettings = new ThemeMenuSettingsDto
                {
                    DefaultMinimizedLeftMenu = await SettingManager.GetSettingValueForApplicationAsync<bool>(
                        AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu
                    ),
                    MenuDropdown = await SettingManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown),
                    HoverableMenuDropdown = await SettingManager.GetSettingValueForApplicationAsync<bool>(
                        AppSettings.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown
                    )
                }
            };
        }

        /// <summary>
        /// Mirrors GetHostUiManagementSettings key for key but reads at tenant scope for the given
        /// id. It therefore shows what UpdateTenantUiManagementSettingsAsync stored for that
        /// tenant.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = "metronic-theme-10",
                },
                LayoutSettings = new ThemeLayoutSettingsDto
                {
                    Layout = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme10.Layout.Layout, tenantId),
                    DarkMode = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme10.Layout.DarkMode, tenantId)
                },
                HeaderSettings = new ThemeHeaderSettingsDto
                {
                    FixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme10.Header.FixedHeader, tenantId),
                    SearchActive = await SettingManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme10.Header.Search.SearchActive, tenantId),
                    DesktopSearchType = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme10.Header.Search.DesktopSearchType, tenantId),
                },
                MenuSettings = new ThemeMenuSettingsDto
                {
                    DefaultMinimizedLeftMenu = await SettingManager.GetSettingValueForTenantAsync<bool>(
                        AppSettings.UiManagement.Theme10.Menu.LeftAside.DefaultMinimizedLeftMenu, tenantId
                    ),
                    MenuDropdown = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme10.Menu.LeftAside.MenuDropdown, tenantId),
                    HoverableMenuDropdown = await SettingManager.GetSettingValueForTenantAsync<bool>(
                        AppSettings.UiManagement.Theme10.Menu.LeftAside.HoverableMenuDropdown, tenantId
                    )
                }
            };
        }
    }
}

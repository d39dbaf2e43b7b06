/*
 * Reads and writes the Theme4 UI layout settings through ABP's setting manager, mapping each
 * Theme4 key to one field of the theme settings DTO. The three getters differ only in whose value
 * they ask for. GetUiSettings resolves for the current session, GetHostUiManagementSettings for
 * the application, and GetTenantUiCustomizationSettings for a given tenant. The three update
 * methods write the DTO back key by key at user, tenant or application level, using helpers
 * inherited from UiThemeCustomizerBase and picking the string or boolean helper to match each DTO
 * property's type. Every read and write is awaited in turn, so settings are touched one at a time
 * in source order.
 */
using System.Threading.Tasks;
using Abp;
using Abp.Configuration;
using Abp.Dependency;
using Peltafen.Compliance.Configuration;
using Peltafen.Compliance.Configuration.Dto;
using Peltafen.Compliance.UiCustomization;
using Peltafen.Compliance.UiCustomization.Dto;

namespace Peltafen.Compliance.Web.UiCustomization.Metronic
{
    /// <summary>
    /// ISingletonDependency makes ABP's container hand out one shared instance. The class declares
    /// no fields of its own and uses only the inherited _settingsManager. The target user or tenant
    /// comes in as an argument or, in GetUiSettings, from the setting manager's current session,
    /// and is never kept on the object.
    /// </summary>
    public class Theme4UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// The setting manager resolves each key for the current session. It takes the most
        /// specific stored value among user, tenant and application, then the setting's default, as
        /// far as each setting's scopes allow. Theme is the literal "theme4" here, not the
        /// BaseTheme key, so the result always names this customizer's own theme whatever BaseTheme
        /// holds.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            // String-typed values such as MinimizeDesktopHeaderOnScroll are passed on as stored text, while
            // values read with <bool> are parsed by the setting manager. A stored value that is
            // not a valid boolean makes that read fail instead of falling back to a default.
            var settings = new UiCustomizationSettingsDto
            {
                BaseSettings = new ThemeSettingsDto
                {
                    BaseSettings = new ThemeBaseSettingsDto
                    {
                        Theme = "theme4",
                        Layout = new ThemeLayoutSettingsDto
                        {
                            Width = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme4.Layout.Width),
                            GutterWidth = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme4.Layout.GutterWidth)
                        },
                        Header = new ThemeHeaderSettingsDto
                        {
                            DesktopFixedHeader = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Header.DesktopFixedHeader),
                            MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll),
                            MobileFixedHeader = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Header.MobileFixedHeader),
                            SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueAsync(
                                AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader),
                            Skin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme4
                                .Header.Skin),
                            AllowMinimizeDesktopHeaderOnScroll =
                                await _settingsManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Theme4
                                    .Header.AllowMinimizeDesktopHeaderOnScroll),
                            HideTopBarWhenMinimized = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Header.HideTopBarWhenMinimized),
                            ShowProgressBar = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Header.ShowProgressBarOnPageHeader)
                        },
                        Menu = new ThemeMenuSettingsDto
                        {
                            AllowAsideMinimizing = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Menu.AllowAsideMinimizing),
                            AutoHideSubmenu = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement
                                .Theme4.Menu.AutoHideSubmenu),
                            DefaultMinimizedAside = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Menu.DefaultMinimizedAside),
                            DropdownSubmenu = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement
                                .Theme4.Menu.DropdownSubmenu),
                            HideOtherSubmenus = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme4.Menu.HideOtherSubmenus)
                        },
                        Footer = new ThemeFooterSettingsDto
                        {
                            Fixed = await _settingsManager.GetSettingValueAsync<bool>(AppSettings.UiManagement
                                .Theme4.Footer.Fixed)
                        },
                        AsideSkin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme4.AsideSkin),
                        HeaderSkin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme4.HeaderSkin)
                    }
                }
            };

            // The result nests two levels named BaseSettings. The outer DTO's BaseSettings is a
            // ThemeSettingsDto whose own BaseSettings carries Layout, Header, Menu, Footer and the
            // two skins, so a caller reads, for example,
            // settings.BaseSettings.BaseSettings.Header.Skin.
            return settings;
        }

        /// <summary>
        /// Writes sixteen Theme4 keys for one user, passing only user.UserId to the helpers; the
        /// TenantId on the UserIdentifier is not used here. Theme, HeaderSkin and ShowProgressBar
        /// are read by the getters but not written by this method, so changing those DTO fields
        /// leaves the stored user values as they were.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // settings.BaseSettings and its Layout are first dereferenced here, so if either is
            // null the call throws before any key is written.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Layout.Width, settings.BaseSettings.Layout.Width);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);
            // Header is first read here. A null Header throws after Width and GutterWidth have
            // already been written, and nothing in this method undoes them.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.Skin, settings.BaseSettings.Header.Skin);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            // MinimizeDesktopHeaderOnScroll is a string in the DTO and goes through the string
            // helper, unlike the boolean header flags around it. SelfMinimizeDesktopHeader,
            // AutoHideSubmenu and DropdownSubmenu follow the same pattern. Changing one of these
            // properties to bool therefore means switching its helper and its getter reads to the
            // <bool> form as well.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            // AsideSkin sits on BaseSettings itself rather than under Header or Menu, although it
            // is written among the header keys.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.AsideSkin, settings.BaseSettings.AsideSkin);
            // Menu is first dereferenced here, so a null Menu throws after the ten earlier keys
            // (layout, header and AsideSkin) have been written.
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // Footer is dereferenced last, so a null Footer fails only after the other fifteen
            // keys are stored.
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme4.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
        }

        /// <summary>
        /// Writes the same sixteen Theme4 keys in the same order as the user update, but at the
        /// level of the tenant given by tenantId rather than the session's tenant. Theme,
        /// HeaderSkin and ShowProgressBar are not among these keyed writes.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            // The same null rules apply as in the user update. A null BaseSettings or Layout fails
            // before the first write, and a null Header, Menu or Footer fails partway, with the
            // earlier keys already stored.
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Layout.Width, settings.BaseSettings.Layout.Width);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.Skin, settings.BaseSettings.Header.Skin);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.AsideSkin, settings.BaseSettings.AsideSkin);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // This is the final keyed write. UpdateTenantInformationAsync below runs only if all
            // sixteen writes before it complete without throwing, and it receives the whole DTO,
            // not just the fields written above.
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme4.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
            
            //Update Static Ones
            await UpdateTenantInformationAsync(tenantId, settings);
        }

        /// <summary>
        /// Changes the global theme first and then writes the Theme4 keys at application level.
        /// Those values are what ABP falls back to for tenants and users without a value of their
        /// own. Unlike the user and tenant updates, this method consumes
        /// settings.BaseSettings.Theme.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            // Theme is taken from the DTO as given, so it may name a theme other than theme4; the
            // Theme4 keys below are written either way. If this call throws, none of the Theme4
            // keys below are written.
            await ChangeGlobalTheme(settings.BaseSettings.Theme);
            
            // Layout Settings
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Layout.Width, settings.BaseSettings.Layout.Width);
            // Layout width and gutter width are stored as the text received, with no parsing or
            // range check in this method.
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);

            // Header Settings
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.Skin, settings.BaseSettings.Header.Skin);
            // The boolean header flags go through the boolean helper, paired one to one with the
            // bool properties that the getters read back with <bool>.
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            // AsideSkin is listed under the header heading, yet it is a field of BaseSettings
            // itself, not of Header.
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.AsideSkin, settings.BaseSettings.AsideSkin);

            // Menu Settings
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // Footer.Fixed is the last write, placed under the menu heading. A null Footer fails
            // only after the global theme and all other application keys are stored.
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme4.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
        }

        /// <summary>
        /// Reads the application values, whoever calls, so no user's or tenant's own value shows
        /// here. Theme comes from the shared BaseTheme key, not a literal, so it can name a theme
        /// other than theme4 while the other fields are still Theme4's.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // Each initializer property awaits its own application-level read in turn, nineteen
            // calls in all. They include ShowProgressBar and HeaderSkin, which no explicit key
            // write in this class touches.
            var settings = new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.BaseTheme),
                    Header = new ThemeHeaderSettingsDto
                    {
                        Skin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Header.Skin),
                        AllowMinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll),
                        DesktopFixedHeader = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Header.DesktopFixedHeader),
                        MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll),
                        MobileFixedHeader = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Header.MobileFixedHeader),
                        SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader),
                        HideTopBarWhenMinimized = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Header.HideTopBarWhenMinimized),
                        ShowProgressBar = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Header.ShowProgressBarOnPageHeader)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        AllowAsideMinimizing = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Menu.AllowAsideMinimizing),
                        AutoHideSubmenu = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.AutoHideSubmenu),
                        DefaultMinimizedAside = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Menu.DefaultMinimizedAside),
                        DropdownSubmenu = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Menu.DropdownSubmenu),
                        HideOtherSubmenus = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Menu.HideOtherSubmenus)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        Fixed = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme4.Footer.Fixed)
                    },
                    Layout = new ThemeLayoutSettingsDto
                    {
                        Width = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Layout.Width),
                        GutterWidth = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.Layout.GutterWidth)
                    },
                    AsideSkin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.AsideSkin),
                    HeaderSkin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme4.HeaderSkin)
                }
            };

            // Returned without the outer UiCustomizationSettingsDto wrapper, so BaseSettings sits
            // one level down here, unlike in GetUiSettings.
            return settings;
        }

        /// <summary>
        /// Reads at the level of the given tenant rather than the current session, so a user's own
        /// values never appear. Where the tenant has stored nothing, ABP falls back to the
        /// application value and then the default. Theme comes from BaseTheme for that tenant.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            // Builds the same nineteen-field shape as the host getter, field for field, with the
            // tenant id on every read, so a caller can handle either result the same way. The DTO
            // is returned directly, without a local.
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.BaseTheme, tenantId),
                    Header = new ThemeHeaderSettingsDto
                    {
                        DesktopFixedHeader = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Header.DesktopFixedHeader, tenantId),
                        MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Header.MinimizeDesktopHeaderOnScroll, tenantId),
                        MobileFixedHeader = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Header.MobileFixedHeader, tenantId),
                        SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Header.SelfMinimizeDesktopHeader, tenantId),
                        Skin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Header.Skin, tenantId),
                        AllowMinimizeDesktopHeaderOnScroll =  await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Header.AllowMinimizeDesktopHeaderOnScroll, tenantId),
                        HideTopBarWhenMinimized = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Header.HideTopBarWhenMinimized, tenantId),
                        ShowProgressBar = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Header.ShowProgressBarOnPageHeader, tenantId)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        DefaultMinimizedAside = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Menu.DefaultMinimizedAside, tenantId),
                        AutoHideSubmenu = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Menu.AutoHideSubmenu, tenantId),
                        AllowAsideMinimizing = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Menu.AllowAsideMinimizing, tenantId),
                        DropdownSubmenu = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Menu.DropdownSubmenu, tenantId),
                        HideOtherSubmenus = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Menu.HideOtherSubmenus, tenantId)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        Fixed = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme4.Footer.Fixed, tenantId)
                    },
                    Layout = new ThemeLayoutSettingsDto
                    {
                        Width = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Layout.Width, tenantId),
                        GutterWidth = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.Layout.GutterWidth, tenantId)
                    },
                    AsideSkin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.AsideSkin, tenantId),
                    HeaderSkin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme4.HeaderSkin, tenantId)
                }
            };
        }
    }
}

/*
 * Reads and writes the Theme5 UI settings through ABP's setting manager, one Theme5 key per field
 * of the shared theme settings DTO. Reading comes in three forms: for the current session, for the
 * application as a whole, and for one tenant. Writing comes in three matching forms for a user, a
 * tenant and the application, each passing every key to a string or boolean helper inherited from
 * UiThemeCustomizerBase. The methods share no state besides the inherited setting manager, and
 * each awaits its reads or writes one by one in source order.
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
    /// ISingletonDependency makes ABP's container hand out one shared instance. The methods keep
    /// nothing between calls: they take their target user or tenant as an argument or, in
    /// GetUiSettings, from the current session.
    /// </summary>
    public class Theme5UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        /// <summary>
        /// Resolves each Theme5 key for whoever is calling. A user's stored value wins over the
        /// tenant's, which wins over the application's, which wins over the setting default, within
        /// the scopes each setting allows. The other two getters never look at user values.
        /// </summary>
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            // Eighteen awaited reads build this object, one per field, in the order written; Theme
            // is not read but fixed to "theme5". Bool fields use the <bool> overload, which
            // converts the stored text, while string fields such as AutoHideSubmenu and
            // DropdownSubmenu come back as stored.
            var settings = new UiCustomizationSettingsDto
            {
                BaseSettings = new ThemeSettingsDto
                {
                    BaseSettings = new ThemeBaseSettingsDto
                    {
                        Theme = "theme5",
                        Layout = new ThemeLayoutSettingsDto
                        {
                            Width = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme5.Layout.Width),
                            GutterWidth = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme5.Layout.GutterWidth)
                        },
                        Header = new ThemeHeaderSettingsDto
                        {
                            DesktopFixedHeader = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Header.DesktopFixedHeader),
                            MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueAsync(AppSettings
                                .UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll),
                            MobileFixedHeader = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Header.MobileFixedHeader),
                            SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueAsync(
                                AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader),
                            Skin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme5
                                .Header.Skin),
                            AllowMinimizeDesktopHeaderOnScroll =
                                await _settingsManager.GetSettingValueAsync<bool>(AppSettings.UiManagement.Theme5
                                    .Header.AllowMinimizeDesktopHeaderOnScroll),
                            HideTopBarWhenMinimized = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Header.HideTopBarWhenMinimized),
                            ShowProgressBar = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Header.ShowProgressBarOnPageHeader)
                        },
                        Menu = new ThemeMenuSettingsDto
                        {
                            AllowAsideMinimizing = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Menu.AllowAsideMinimizing),
                            AutoHideSubmenu = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement
                                .Theme5.Menu.AutoHideSubmenu),
                            DefaultMinimizedAside = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Menu.DefaultMinimizedAside),
                            DropdownSubmenu = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement
                                .Theme5.Menu.DropdownSubmenu),
                            HideOtherSubmenus = await _settingsManager.GetSettingValueAsync<bool>(AppSettings
                                .UiManagement.Theme5.Menu.HideOtherSubmenus)
                        },
                        Footer = new ThemeFooterSettingsDto
                        {
                            Fixed = await _settingsManager.GetSettingValueAsync<bool>(AppSettings.UiManagement
                                .Theme5.Footer.Fixed)
                        },
                        AsideSkin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme5.AsideSkin),
                        HeaderSkin = await _settingsManager.GetSettingValueAsync(AppSettings.UiManagement.Theme5.HeaderSkin)
                    }
                }
            };

            // Callers reach the Theme5 values two levels in, as
            // settings.BaseSettings.BaseSettings, because the UI-customization DTO wraps a
            // ThemeSettingsDto that itself wraps the base settings.
            return settings;
        }
        
        /// <summary>
        /// Stores sixteen Theme5 keys for the user identified by user.UserId alone; the tenant part
        /// of the UserIdentifier plays no role in these calls. The DTO's Theme, HeaderSkin and
        /// ShowProgressBar are left out of the writes even though the getters return them.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            // This first write already dereferences settings.BaseSettings.Layout, so a null at
            // that depth stops the method before anything is stored.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Layout.Width, settings.BaseSettings.Layout.Width);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);
            // From here the Header object is used. A null Header fails with the two layout keys
            // already stored for the user.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.Skin, settings.BaseSettings.Header.Skin);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            // A string field written through the string helper, as are SelfMinimizeDesktopHeader,
            // AutoHideSubmenu and DropdownSubmenu. The remaining flags are bool and use the
            // boolean helper, matching how the getters read each key.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            // AsideSkin belongs to BaseSettings directly; its place among the header writes does
            // not change which object it is read from.
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.AsideSkin, settings.BaseSettings.AsideSkin);
            // Menu is first used here. If it is null, the call throws with ten keys already
            // written and the last six not written.
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // Footer.Fixed is the sixteenth and last write, so a null Footer fails only after
            // every other key is stored.
            await ChangeBooleanSettingForUserAsync(user.UserId, AppSettings.UiManagement.Theme5.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
        }

        /// <summary>
        /// Mirrors the user update key for key and in the same order, but targets the tenant named
        /// by tenantId. It then hands the complete DTO to UpdateTenantInformationAsync.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            // The same null behavior holds. A missing BaseSettings or Layout fails before any
            // tenant key changes, and a missing Header, Menu or Footer fails after the keys before
            // it are stored; for example, a null Menu leaves the ten layout, header and aside keys
            // updated for the tenant.
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Layout.Width, settings.BaseSettings.Layout.Width);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.Skin, settings.BaseSettings.Header.Skin);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.AsideSkin, settings.BaseSettings.AsideSkin);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // The tenant information step below runs only once this last keyed write has
            // succeeded; an exception in any of the sixteen writes skips it.
            await ChangeBooleanSettingForTenantAsync(tenantId, AppSettings.UiManagement.Theme5.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
            
            //Update Static Ones
            await UpdateTenantInformationAsync(tenantId, settings);
        }

        /// <summary>
        /// Sets the global theme and then the Theme5 keys at application level; these become the
        /// values ABP falls back to for tenants and users without their own. Among the three
        /// updates, only this one uses settings.BaseSettings.Theme.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            // Runs before every Theme5 key, so if changing the global theme throws, no
            // application-level Theme5 value is touched. The Theme passed in need not be "theme5".
            await ChangeGlobalTheme(settings.BaseSettings.Theme);
            
            // Layout Settings
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Layout.Width, settings.BaseSettings.Layout.Width);
            // Width and gutter width are passed on as the strings received; nothing here checks
            // their format.
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Layout.GutterWidth, settings.BaseSettings.Layout.GutterWidth);

            // Header Settings
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.Skin, settings.BaseSettings.Header.Skin);
            // The boolean header flags use the boolean helper so they pair with the getters'
            // <bool> reads of the same keys.
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.AllowMinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.DesktopFixedHeader, settings.BaseSettings.Header.DesktopFixedHeader);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll, settings.BaseSettings.Header.MinimizeDesktopHeaderOnScroll);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.MobileFixedHeader, settings.BaseSettings.Header.MobileFixedHeader);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader, settings.BaseSettings.Header.SelfMinimizeDesktopHeader);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Header.HideTopBarWhenMinimized, settings.BaseSettings.Header.HideTopBarWhenMinimized);
            // Grouped under the header heading, but AsideSkin is a property of BaseSettings, not
            // of Header.
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.AsideSkin, settings.BaseSettings.AsideSkin);

            // Menu Settings
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.AllowAsideMinimizing, settings.BaseSettings.Menu.AllowAsideMinimizing);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.AutoHideSubmenu, settings.BaseSettings.Menu.AutoHideSubmenu);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.DefaultMinimizedAside, settings.BaseSettings.Menu.DefaultMinimizedAside);
            await ChangeStringSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.DropdownSubmenu, settings.BaseSettings.Menu.DropdownSubmenu);
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.HideOtherSubmenus, settings.BaseSettings.Menu.HideOtherSubmenus);
            // This is the last write of the method. A null Footer surfaces only here, after the
            // global theme and the fifteen other Theme5 keys are already stored.
            await ChangeBooleanSettingForApplicationAsync(AppSettings.UiManagement.Theme5.Footer.Fixed, settings.BaseSettings.Footer.Fixed);
        }

        /// <summary>
        /// Reads the application values, whoever calls, so no user's or tenant's own value shows
        /// here. Theme comes from the shared BaseTheme key and may differ from
        /// "theme5".
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // One awaited application-level read per field, nineteen in total, taken in order.
            // Besides the sixteen keys the updates write, this covers Theme from BaseTheme plus
            // HeaderSkin and ShowProgressBar.
            var settings = new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.BaseTheme),
                    Header = new ThemeHeaderSettingsDto
                    {
                        Skin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Header.Skin),
                        AllowMinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll),
                        DesktopFixedHeader = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Header.DesktopFixedHeader),
                        MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll),
                        MobileFixedHeader = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Header.MobileFixedHeader),
                        SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader),
                        HideTopBarWhenMinimized = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Header.HideTopBarWhenMinimized),
                        ShowProgressBar = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Header.ShowProgressBarOnPageHeader)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        AllowAsideMinimizing = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Menu.AllowAsideMinimizing),
                        AutoHideSubmenu = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.AutoHideSubmenu),
                        DefaultMinimizedAside = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Menu.DefaultMinimizedAside),
                        DropdownSubmenu = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Menu.DropdownSubmenu),
                        HideOtherSubmenus = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Menu.HideOtherSubmenus)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        Fixed = await _settingsManager.GetSettingValueForApplicationAsync<bool>(AppSettings.UiManagement.Theme5.Footer.Fixed)
                    },
                    Layout = new ThemeLayoutSettingsDto
                    {
                        Width = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Layout.Width),
                        GutterWidth = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.Layout.GutterWidth)
                    },
                    AsideSkin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.AsideSkin),
                    HeaderSkin = await _settingsManager.GetSettingValueForApplicationAsync(AppSettings.UiManagement.Theme5.HeaderSkin)
                }
            };

            // The host result is a bare ThemeSettingsDto, one wrapper less than GetUiSettings
            // returns, so its values sit at settings.BaseSettings.
            return settings;
        }

        /// <summary>
        /// Asks for each value at the given tenant's level, and user-level values are never
        /// consulted. A tenant without its own value gets the application's value and then the
        /// default through ABP's fallback. Theme is that tenant's BaseTheme value.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            // Builds the object inline and returns it, with the same nineteen fields as the host
            // getter and the tenant id on every read. A bool key whose stored text cannot be
            // converted makes the whole call fail.
            return new ThemeSettingsDto
            {
                BaseSettings = new ThemeBaseSettingsDto
                {
                    Theme = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.BaseTheme, tenantId),
                    Header = new ThemeHeaderSettingsDto
                    {
                        DesktopFixedHeader = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Header.DesktopFixedHeader, tenantId),
                        MinimizeDesktopHeaderOnScroll = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Header.MinimizeDesktopHeaderOnScroll, tenantId),
                        MobileFixedHeader = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Header.MobileFixedHeader, tenantId),
                        SelfMinimizeDesktopHeader = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Header.SelfMinimizeDesktopHeader, tenantId),
                        Skin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Header.Skin, tenantId),
                        AllowMinimizeDesktopHeaderOnScroll =  await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Header.AllowMinimizeDesktopHeaderOnScroll, tenantId),
                        HideTopBarWhenMinimized = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Header.HideTopBarWhenMinimized, tenantId),
                        ShowProgressBar = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Header.ShowProgressBarOnPageHeader, tenantId)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        DefaultMinimizedAside = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Menu.DefaultMinimizedAside, tenantId),
                        AutoHideSubmenu = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Menu.AutoHideSubmenu, tenantId),
                        AllowAsideMinimizing = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Menu.AllowAsideMinimizing, tenantId),
                        DropdownSubmenu = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Menu.DropdownSubmenu, tenantId),
                        HideOtherSubmenus = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Menu.HideOtherSubmenus, tenantId)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        Fixed = await _settingsManager.GetSettingValueForTenantAsync<bool>(AppSettings.UiManagement.Theme5.Footer.Fixed, tenantId)
                    },
                    Layout = new ThemeLayoutSettingsDto
                    {
                        Width = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Layout.Width, tenantId),
                        GutterWidth = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.Layout.GutterWidth, tenantId)
                    },
                    AsideSkin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.AsideSkin, tenantId),
                    HeaderSkin = await _settingsManager.GetSettingValueForTenantAsync(AppSettings.UiManagement.Theme5.HeaderSkin, tenantId)
                }
            };
        }
    }
}

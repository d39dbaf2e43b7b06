/*
 * Converts between stored UI customization settings and the nested theme DTOs used by this theme.
 * Reads come in three scopes. GetUiSettings goes through the base class's GetSettingValueAsync for
 * the layout flags a page needs. The host and tenant reads call SettingManager directly, at
 * application or tenant level. Writes go the other way: each DTO field is passed to the matching
 * Change helper on UiThemeCustomizerBase, for a user, a tenant or the application. The class has
 * no fields of its own, so all state lives in the setting store.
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
    /// Registered through ISingletonDependency, so all callers share one instance. That works
    /// because each method builds its DTO from scratch and keeps nothing on the instance.
    /// </summary>
    public class Theme6UiCustomizer : UiThemeCustomizerBase, IUiCustomizer, ISingletonDependency
    {
        public async Task<UiCustomizationSettingsDto> GetUiSettings()
        {
            // Each await in the initializer finishes before the next one starts, so the nine reads
            // run one after another in source order. Only the layout flags are filled. Header
            // skin, subheader, menu theme and skin, footer style, layout and the theme name keep
            // the DTO's default values.
            var settings = new UiCustomizationSettingsDto
            {
                BaseSettings = new ThemeSettingsDto
                {
                    Header = new ThemeHeaderSettingsDto
                    {
                        DesktopFixedHeader = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedDesktop),
                        MobileFixedHeader = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedMobile),
                        MobileFixedHeaderAsidePush = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedMobileAsidePush)
                    },
                    Footer = new ThemeFooterSettingsDto
                    {
                        DesktopFixed = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.FooterFixed),
                        FluidDesktop = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.FooterFluid)
                    },
                    Menu = new ThemeMenuSettingsDto
                    {
                        Minimize = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.AsideMinimize),
                        Hoverable = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.MenuHoverable)
                    },
                    DarkMode = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.DarkMode)
                },
                IsTopMenuUsed = await GetSettingValueAsync<bool>(AppUiCustomizationSettingNames.TopMenu)
            };

            // The scope each value comes from is decided inside GetSettingValueAsync on the base
            // class, not here.
            return settings;
        }

        /// <summary>
        /// Writes one field at a time for the given user, in a fixed order, using the user overload
        /// of each base-class helper. Header.Skin is written twice: once as the header skin and
        /// once as the logo skin, so the brand area follows the header. The header and footer fixed
        /// flags and the mobile aside push that GetUiSettings returns are not written by this
        /// method.
        /// </summary>
        public async Task UpdateUserUiManagementSettingsAsync(UserIdentifier user, ThemeSettingsDto settings)
        {
            await ChangeUiTheme(user, settings.Theme);
            await ChangeDarkModeAsync(user, settings.DarkMode);
            // Layout, Header, Menu, SubHeader and Footer must all be non-null. A null one throws
            // NullReferenceException at its first property read, after the calls above it have
            // already run.
            await ChangeLayoutTypeAsync(user, settings.Layout.LayoutType);

            //Header
            await ChangeHeaderSkinAsync(user, settings.Header.Skin);

            //Brand
            await ChangeLogoSkinAsync(user, settings.Header.Skin);

            //Menu
            await ChangeAsideThemeAsync(user, settings.Menu.Theme);
            // Every menu value the DTO carries for saving is written from settings.Menu: theme,
            // skin, minimize, suspended, close button, arrow and hoverable.
            await ChangeAsideSkinAsync(user, settings.Menu.Skin);
            await ChangeAsideMinimizeAsync(user, settings.Menu.Minimize);
            await ChangeAsideSuspendedAsync(user, settings.Menu.Suspended);
            await ChangeAsideDisplayCloseButtonAsync(user, settings.Menu.DisplayCloseButton);
            await ChangeAsideDisplayArrowAsync(user, settings.Menu.DisplayArrow);
            await ChangeMenuHoverableAsync(user, settings.Menu.Hoverable);

            //Subheader
            await ChangeSubheaderStyleAsync(user, settings.SubHeader.Style);

            //Footer
            await ChangeFooterStyleAsync(user, settings.Footer.Style);
        }

        /// <summary>
        /// Runs the same sequence as the user save, but every helper gets the tenantId overload, so
        /// the values are stored at tenant level. The same non-null rules apply, and Header.Skin
        /// again feeds both the header skin and the logo skin.
        /// </summary>
        public async Task UpdateTenantUiManagementSettingsAsync(int tenantId, ThemeSettingsDto settings)
        {
            await ChangeUiTheme(tenantId, settings.Theme);
            await ChangeDarkModeAsync(tenantId, settings.DarkMode);
            await ChangeLayoutTypeAsync(tenantId, settings.Layout.LayoutType);

            //Header
            await ChangeHeaderSkinAsync(tenantId, settings.Header.Skin);

            //Brand
            await ChangeLogoSkinAsync(tenantId, settings.Header.Skin);

            //Menu
            await ChangeAsideThemeAsync(tenantId, settings.Menu.Theme);
            await ChangeAsideSkinAsync(tenantId, settings.Menu.Skin);
            await ChangeAsideMinimizeAsync(tenantId, settings.Menu.Minimize);
            await ChangeAsideSuspendedAsync(tenantId, settings.Menu.Suspended);
            await ChangeAsideDisplayCloseButtonAsync(tenantId, settings.Menu.DisplayCloseButton);
            await ChangeAsideDisplayArrowAsync(tenantId, settings.Menu.DisplayArrow);
            await ChangeMenuHoverableAsync(tenantId, settings.Menu.Hoverable);

            //Subheader
            await ChangeSubheaderStyleAsync(tenantId, settings.SubHeader.Style);

            //Footer
            await ChangeFooterStyleAsync(tenantId, settings.Footer.Style);
        }

        /// <summary>
        /// Application-level save. Every call uses the overload with no user or tenant.
        /// </summary>
        public async Task UpdateApplicationUiManagementSettingsAsync(ThemeSettingsDto settings)
        {
            // Layout, Header, Menu, SubHeader and Footer must be non-null here as well. The order
            // of writes matches the user and tenant saves.
            await ChangeUiThemeAsync(settings.Theme);
            await ChangeDarkModeAsync(settings.DarkMode);
            await ChangeLayoutTypeAsync(settings.Layout.LayoutType);

            //Header
            await ChangeHeaderSkinAsync(settings.Header.Skin);

            //Brand
            await ChangeLogoSkinAsync(settings.Header.Skin);
            
            //Menu
            await ChangeAsideThemeAsync(settings.Menu.Theme);
            await ChangeAsideSkinAsync(settings.Menu.Skin);
            await ChangeAsideMinimizeAsync(settings.Menu.Minimize);
            await ChangeAsideSuspendedAsync(settings.Menu.Suspended);
            await ChangeAsideDisplayCloseButtonAsync(settings.Menu.DisplayCloseButton);
            await ChangeAsideDisplayArrowAsync(settings.Menu.DisplayArrow);
            await ChangeMenuHoverableAsync(settings.Menu.Hoverable);

            //Subheader
            await ChangeSubheaderStyleAsync(settings.SubHeader.Style);

            //Footer
            await ChangeFooterStyleAsync(settings.Footer.Style);
        }

        /// <summary>
        /// The theme is fixed to AppConsts.DefaultTheme rather than read from settings. Every other
        /// value is read at application level, whoever calls.
        /// </summary>
        public async Task<ThemeSettingsDto> GetHostUiManagementSettings()
        {
            // The eleven awaits run one after another. Layout and Footer.Style are never set,
            // although the saves write both, so the returned DTO holds the DTO's defaults for
            // them.
            var settings = new ThemeSettingsDto
            {
                Theme = AppConsts.DefaultTheme,
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedDesktop),
                    MobileFixedHeader = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedMobile),
                    Skin = await SettingManager.GetSettingValueForApplicationAsync(AppUiCustomizationSettingNames.HeaderSkin)
                },
                SubHeader = new ThemeSubHeaderSettingsDto
                {
                    DesktopFixed = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.SubheaderFixedDesktop),
                    MobileFixed = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.SubheaderFixedMobile),
                    Style = await SettingManager.GetSettingValueForApplicationAsync(AppUiCustomizationSettingNames.SubheaderStyle)
                },
                Footer = new ThemeFooterSettingsDto
                {
                    DesktopFixed = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.FooterFixed),
                    FluidDesktop = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.FooterFluid),
                },
                Menu = new ThemeMenuSettingsDto
                {
                    Theme = await SettingManager.GetSettingValueForApplicationAsync(AppUiCustomizationSettingNames.AsideTheme),
                    Skin = await SettingManager.GetSettingValueForApplicationAsync(AppUiCustomizationSettingNames.AsideSkin)
                },
                DarkMode = await SettingManager.GetSettingValueForApplicationAsync<bool>(AppUiCustomizationSettingNames.DarkMode)
            };

            // The bool-typed reads convert the stored string value to bool. Header skin, subheader
            // style and the menu theme and skin come back as stored strings.
            return settings;
        }

        /// <summary>
        /// Reads every value for the given tenant id, including the selected theme name. Like the
        /// host read, it does not depend on who is calling. It fills the same fields as the host
        /// read, so menu minimize, hoverable and mobile aside push are not included.
        /// </summary>
        public async Task<ThemeSettingsDto> GetTenantUiCustomizationSettings(int tenantId)
        {
            // The theme name comes from AppSettings.UserManagement.SelectedThemeName, not from the
            // UI customization names used for every other field. The twelve reads run in order,
            // and Layout and Footer.Style are left unset, as in the host read.
            var settings = new ThemeSettingsDto
            {
                Theme = await SettingManager.GetSettingValueForTenantAsync(AppSettings.UserManagement.SelectedThemeName, tenantId),
                Header = new ThemeHeaderSettingsDto
                {
                    DesktopFixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedDesktop, tenantId),
                    MobileFixedHeader = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.HeaderFixedMobile, tenantId),
                    Skin = await SettingManager.GetSettingValueForTenantAsync(AppUiCustomizationSettingNames.HeaderSkin, tenantId)
                },
                SubHeader = new ThemeSubHeaderSettingsDto
                {
                    DesktopFixed = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.SubheaderFixedDesktop, tenantId),
                    MobileFixed = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.SubheaderFixedMobile, tenantId),
                    Style = await SettingManager.GetSettingValueForTenantAsync(AppUiCustomizationSettingNames.SubheaderStyle, tenantId)
                },
                Footer = new ThemeFooterSettingsDto
                {
                    DesktopFixed = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.FooterFixed, tenantId),
                    FluidDesktop = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.FooterFluid, tenantId),
                },
                Menu = new ThemeMenuSettingsDto
                {
                    Theme = await SettingManager.GetSettingValueForTenantAsync(AppUiCustomizationSettingNames.AsideTheme, tenantId),
                    Skin = await SettingManager.GetSettingValueForTenantAsync(AppUiCustomizationSettingNames.AsideSkin, tenantId)
                },
                DarkMode = await SettingManager.GetSettingValueForTenantAsync<bool>(AppUiCustomizationSettingNames.DarkMode, tenantId)
            };
            // Each value is whatever GetSettingValueForTenantAsync returns for this tenant. The
            // method adds no defaults or checks of its own, so an unknown tenantId is not rejected
            // here.
            return settings;
        }
    }
}

/*
 * Carries a theme's whole UI setup from an IUiCustomizer's GetUiSettings to its caller as plain
 * properties, with no logic of its own. It groups a theme name, three ThemeSettingsDto blocks,
 * on/off flags and string values. Every string and block starts as null and every flag as false,
 * so a customizer fills in only what its theme uses.
 */
using Peltafen.Compliance.Configuration.Dto;

namespace Peltafen.Compliance.UiCustomization.Dto
{
    public class UiCustomizationSettingsDto
    {
        public string Theme { get; set; }

        public ThemeSettingsDto BaseSettings { get; set; }

        /// <summary>
        /// Blocks for Theme8 and Theme9 only; each stays null unless its customizer sets it.
        /// </summary>
        public ThemeSettingsDto Theme8 { get; set; }

        public ThemeSettingsDto Theme9 { get; set; }

        /// <summary>
        /// The flags below default to false, so a flag that is never set reads as off.
        /// </summary>
        public bool IsMinimized { get; set; }

        public bool HasUiCustomizationPage { get; set; }

        public bool IsHorizontalMenu { get; set; }

        public bool IsTopMenuUsed { get; set; }

        public bool MenuAsideDisplay { get; set; }

        public bool HeaderCustomWrapper { get; set; }

        public bool HasAside { get; set; }

        public bool DarkMode { get; set; }

        public bool BodyLoader { get; set; }

        public bool ToogleTopbarMobile { get; set; }

        public bool AnimateAsideMenu { get; set; }

        /// <summary>
        /// The named values below are free strings, and this type checks none of them against a
        /// list of allowed values.
        /// </summary>
        public string Layout { get; set; }

        public string HeaderSkin { get; set; }

        public string HeaderSearchType { get; set; }

        public string AsideSkin { get; set; }

        public string MenuAsideDisplayType { get; set; }

        public string DefaultMenuItemDropdownActiveType { get; set; }

        public string ContainerMode { get; set; }

        public string RightSideBarSkin { get; set; }

        public string FooterMode { get; set; }

        public string AnimationSpeed { get; set; }

        /// <summary>
        /// Class lists and the offset are strings too, ScrollUpHeaderShowOffset included, so a
        /// number arrives as text.
        /// </summary>
        public string ContentContainerClasses { get; set; }

        public string TopMenuClasses { get; set; }

        public string BrandClasses { get; set; }

        public string HeaderGridColumnClasses { get; set; }

        public string SubHeaderContainerClasses { get; set; }

        public string TopMenuColumnClasses { get; set; }

        public string ToggleButtonClasses { get; set; }

        public string HeaderClasses { get; set; }

        public string SubHeaderClasses { get; set; }

        public string ScrollUpHideHeaderClass { get; set; }

        public string ScrollUpShowHeaderClass { get; set; }

        public string ScrollUpHeaderShowOffset { get; set; }

        public string HeaderMenuClasses { get; set; }

        public string MobileHeaderClasses { get; set; }

        public string HorMenuWrapperClasses { get; set; }

        public string HorMenuColumnClasses { get; set; }

        public string HorMenuClasses { get; set; }

        public string AsideClasses { get; set; }

        public string FooterClasses { get; set; }

        public string ContainerClasses { get; set; }
    }
}

/*
 * Names a second family of UI keys under the App.UiCustomization prefix. They are separate from
 * the App.UiManagement keys in AppSettings even where leaf names match, such as DarkMode or
 * AsideSkin. AppSettingProvider defines all twenty-one of them through its Names alias.
 */
namespace Peltafen.Compliance.Configuration
{
    public static class AppUiCustomizationSettingNames
    {
        /// <summary>
        /// The list is flat, so every string is the prefix followed by the constant's own name.
        /// </summary>
        public const string LayoutType = "App.UiCustomization.LayoutType";
        public const string DarkMode = "App.UiCustomization.DarkMode";
        public const string HeaderFixedDesktop = "App.UiCustomization.HeaderFixedDesktop";
        public const string HeaderFixedMobile = "App.UiCustomization.HeaderFixedMobile";
        public const string HeaderFixedMobileAsidePush = "App.UiCustomization.HeaderFixedMobileAsidePush";
        public const string HeaderSkin = "App.UiCustomization.HeaderSkin";
        public const string LogoSkin = "App.UiCustomization.LogoSkin";
        public const string SubheaderFixedDesktop = "App.UiCustomization.SubheaderFixedDesktop";
        public const string SubheaderFixedMobile = "App.UiCustomization.SubheaderFixedMobile";
        public const string SubheaderStyle = "App.UiCustomization.SubheaderStyle";
        public const string AsideTheme = "App.UiCustomization.AsideTheme";
        public const string AsideSkin = "App.UiCustomization.AsideSkin";
        public const string AsideMinimize = "App.UiCustomization.AsideMinimize";
        public const string AsideSuspended = "App.UiCustomization.AsideSuspended";
        public const string AsideDisplayCloseButton = "App.UiCustomization.AsideDisplayCloseButton";
        public const string AsideDisplayArrow = "App.UiCustomization.AsideDisplayArrow";
        public const string MenuHoverable = "App.UiCustomization.MenuHoverable";
        public const string TopMenu = "App.UiCustomization.TopMenu";
        public const string FooterFixed = "App.UiCustomization.FooterFixed";
        /// <summary>
        /// HeaderFixedDesktop, MenuHoverable and FooterFluid default to true, FooterStyle defaults
        /// to static, and the other boolean keys here default to false.
        /// </summary>
        public const string FooterFluid = "App.UiCustomization.FooterFluid";
        public const string FooterStyle = "App.UiCustomization.FooterStyle";
    }
}

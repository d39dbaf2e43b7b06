/*
 * Wraps the fluid layout options and creates Fluid eagerly, so it is non-null right after
 * construction.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeLayoutDesktopSettingsDto
    {
        public ThemeLayoutFluidSettingsDto Fluid { get; set; } = new ThemeLayoutFluidSettingsDto();
    }
}

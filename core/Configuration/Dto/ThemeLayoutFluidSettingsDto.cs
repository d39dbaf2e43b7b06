/*
 * Holds a single boolean, Lemin, which is false until set.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeLayoutFluidSettingsDto
    {
        public bool Lemin { get; set; }
    }
}

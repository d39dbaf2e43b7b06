/*
 * The skins; as SkinId, Light casts to 0 and Dark to 1.
 */
namespace Peltafen.Compliance.Themes
{
    public enum AppThemes
    {
        Light,
        Dark
    }
}

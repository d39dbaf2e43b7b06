/*
 * Three strings, each null until set: aside skin, header skin and header menu display mode.
 */
namespace Peltafen.Compliance.Configuration.Dto
{
    public class ThemeHeaderMenuDto
    {
        public string AsideSkin { get; set; }

        public string HeaderSkin { get; set; }

        public string HeaderMenuDisplayMode { get; set; }
    }
}

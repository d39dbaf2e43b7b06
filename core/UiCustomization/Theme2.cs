/*
 * Layout type strings for Theme2, kept as constants so callers compare exact text.
 */
namespace Peltafen.Compliance.UiCustomization
{
    public static class Theme2
    {
        public static class LayoutType
        {
            public const string Top = "top";

            public const string Condensed = "condensed";
        }
    }
}

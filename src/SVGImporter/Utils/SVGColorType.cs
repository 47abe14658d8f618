/*
 * Color kinds, ushort-backed, with Unknown at 0 as the default.
 */
namespace SVGImporter.Utils
{
    public enum SVGColorType : ushort {
        Unknown     = 0,
        RGB         = 1,
        Current     = 2,
        None        = 3
    }
}

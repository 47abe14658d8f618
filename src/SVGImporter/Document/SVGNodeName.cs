/*
 * Twenty-two element kinds, each pinned to an explicit integer from 0 to 21.
 */
namespace SVGImporter.Document
{
    /// <summary>
    /// Because every value is explicit, a new member needs a fresh number such as 22; reusing one
    /// would make two names cast to the same integer.
    /// </summary>
    public enum SVGNodeName
    {
        Rect                          = 0,
        Line                          = 1,
        Circle                        = 2,
        Ellipse                       = 3,
        PolyLine                      = 4,
        Polygon                       = 5,
        Path                          = 6,
        SVG                           = 7,
        G                             = 8,
        LinearGradient                = 9,
        RadialGradient                = 10,
        ConicalGradient               = 11,
        Defs                          = 12,
        Title                         = 13,
        Desc                          = 14,
        Stop                          = 15,
        Symbol                        = 16,
        ClipPath                      = 17,
        Mask                          = 18,
        Image                         = 19,
        Use                           = 20,
        Style                         = 21
    }
}

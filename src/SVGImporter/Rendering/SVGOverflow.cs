/*
 * Four overflow modes numbered 0 to 3, with visible as the default.
 */
namespace SVGImporter.Rendering
{
    public enum SVGOverflow
    {
        visible		= 0,
        hidden      = 1,
        scroll		= 2,
        auto		= 3,
    };
}

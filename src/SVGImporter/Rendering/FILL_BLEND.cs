/*
 * Four blend modes, stored as a byte and numbered 0 to 3.
 */
namespace SVGImporter.Rendering
{   
    public enum FILL_BLEND : byte
    {
        OPAQUE          = 0,
        ALPHA_BLENDED   = 1,
        ADDITIVE        = 2,
        MULTIPLY        = 3
    }
}

/*
 * Fill and gradient kinds, each byte-backed and numbered from 0.
 */
namespace SVGImporter.Rendering
{
    public enum FILL_TYPE : byte
    {
        SOLID = 0,
        GRADIENT = 1,
        TEXTURE = 2
    }

    public enum GRADIENT_TYPE : byte
    {
        LINEAR = 0,
        RADIAL = 1,
        CONICAL = 2
    }
}

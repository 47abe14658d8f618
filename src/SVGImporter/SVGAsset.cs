/*
 * Importer option lists for gradient use, mesh compression, asset format and shape kind, numbered
 * by position from 0.
 */
namespace SVGImporter
{

    public enum SVGUseGradients
    {
        Always,
        Auto,
        Never
    }

    public enum SVGMeshCompression
    {
        Off,
        Low,
        Medium,
        High
    }

    public enum SVGAssetFormat
    {
        Opaque,
        Transparent,
        uGUI

    }

    public enum SVGShapeType
    {
        NONE,
        FILL,
        STROKE,
        ANTIALIASING
    }
}

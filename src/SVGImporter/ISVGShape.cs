/*
 * Exposes a read-only array of SVGPath outlines for an implementing type.
 */
using SVGImporter.Utils;

namespace SVGImporter
{
    public interface ISVGShape
    {
        SVGPath[] shape { get; }
    }
}

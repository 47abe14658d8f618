/*
 * Contract for reading an InputGeometry from a file name.
 */
using SVGImporter.TriangleNet.Geometry;

namespace SVGImporter.TriangleNet.IO
{
    public interface IGeometryFormat
    {
        InputGeometry Read(string filename);
    }
}

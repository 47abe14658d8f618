/*
 * Segment contract: two endpoint indices, a Boundary value, and lookups for vertices and triangles
 * by index.
 */
using SVGImporter.TriangleNet.Data;

namespace SVGImporter.TriangleNet.Geometry
{
    public interface ISegment
    {
        int P0 { get; }
        int P1 { get; }

        int Boundary { get; }

        Vertex GetVertex(int index);

        ITriangle GetTriangle(int index);
    }
}

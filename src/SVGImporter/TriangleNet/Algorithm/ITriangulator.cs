/*
 * Contract for triangulating a Mesh, returning an int.
 */
namespace SVGImporter.TriangleNet.Algorithm
{
    public interface ITriangulator
    {
        int Triangulate(Mesh mesh);
    }
}

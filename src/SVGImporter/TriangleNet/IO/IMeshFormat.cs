/*
 * Contract to import a Mesh from a file name and to write one back.
 */
namespace SVGImporter.TriangleNet.IO
{
    public interface IMeshFormat
    {
        Mesh Import(string filename);

        void Write(Mesh mesh, string filename);
    }
}

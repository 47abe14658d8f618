/*
 * Contract with a single parameterless Smooth operation.
 */
namespace SVGImporter.TriangleNet.Smoothing
{
    public interface ISmoother
    {
        void Smooth();
    }
}

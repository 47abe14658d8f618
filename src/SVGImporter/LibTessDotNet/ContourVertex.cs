/*
 * Contour point with an untyped payload; the callback turns a position, payloads and weights into
 * one object.
 */
namespace SVGImporter.LibTessDotNet
{
    public struct ContourVertex
    {
        public Vec3 Position;
        public object Data;
    }

    public delegate object CombineCallback(Vec3 position, object[] data, float[] weights);
}

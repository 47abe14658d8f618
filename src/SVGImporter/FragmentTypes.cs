// Types that the SVG importer fragment names and does not hold, each in the namespace its users
// name, with only what the fragment's lines use. Nothing calls into the fragment yet.
using System.Collections.Generic;

namespace SVGImporter.Utils
{
    public class SVGPath { }
}

namespace SVGImporter.Document
{
    public class AttributeList { }

    public class SVGMatrix { }
}

namespace SVGImporter.Rendering
{
    public class SVGPaintable { }

    public class SVGTransformList { }
}

namespace SVGImporter.ClipperLib
{
    public class PolyNode
    {
        internal List<PolyNode> m_Childs = new List<PolyNode>();
    }

    internal class TEdge { }

    public struct IntPoint { }
}

namespace SVGImporter.LibTessDotNet
{
    public struct Vec3 { }
}

namespace SVGImporter.TriangleNet
{
    public class Mesh { }
}

namespace SVGImporter.TriangleNet.Data
{
    public class Vertex { }

    public interface ITriangle { }
}

namespace SVGImporter.TriangleNet.Geometry
{
    public class Point { }

    public class InputGeometry { }
}

namespace SVGImporter.TriangleNet.Tools
{
    public class VoronoiRegion { }
}

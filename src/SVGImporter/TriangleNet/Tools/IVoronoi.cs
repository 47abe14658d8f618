/*
 * Contract exposing a point array and a list of VoronoiRegion objects.
 */
using SVGImporter.TriangleNet.Geometry;
using System.Collections.Generic;

namespace SVGImporter.TriangleNet.Tools
{
    public interface IVoronoi
    {
        Point[] Points { get; }

        List<VoronoiRegion> Regions { get; }
    }
}

namespace SVGImporter.LibTessDotNet
{
    /// <summary>
    /// Specifies the rule used to determine whether a point is considered inside a polygon.
    /// </summary>
    public enum WindingRule
    {
        /// <summary>
        /// Determined by the positions of the segments of the polygon, specifically the number of crossings of the ray from the
        /// point to infinity with the outline of the polygon.
        /// </summary>
        EvenOdd,
        /// <summary>
        /// Inside when the winding number is not zero.
        /// </summary>
        NonZero,
        /// <summary>
        /// Inside when the winding number is greater than zero.
        /// </summary>
        Positive,
        /// <summary>
        /// Inside when the winding number is less than zero.
        /// </summary>
        Negative,
        /// <summary>
        /// Inside when the absolute winding number is at least two.
        /// </summary>
        AbsGeqTwo
    }
    
    /// <summary>
    /// Specifies the output of tesselation process
    /// </summary>
    public enum ElementType
    {
        /// <summary>
        /// Tesselate the contour into a set of triangles, or "polygons".
        /// </summary>
        Polygons,
        /// <summary>
        /// Same as the polygon output, except that adjacent triangles that share an edge may be combined into larger convex polygons.
        /// </summary>
        ConnectedPolygons,
        /// <summary>
        /// The algorithm generates a "mesh" rather than a list of independent triangles, polygons.
        /// This mesh consists of several closed contours separating the interior of the region from its exterior.
        /// </summary>
        BoundaryContours,
    }

    /// <summary>
    /// Orientation applied to output contours; Original keeps the input direction.
    /// </summary>
    public enum ContourOrientation
    {
        Original,
        Clockwise,
        CounterClockwise,
    }
}

namespace SVGImporter.TriangleNet
{
    /// <summary>
    /// Algorithms available for building the triangulation.
    /// </summary>
    public enum TriangulationAlgorithm
    {
        Dwyer = 0,
        Incremental = 1,
        SweepLine = 2
    }

    /// <summary>
    /// Order in which mesh nodes are renumbered.
    /// </summary>
    public enum NodeNumbering
    {
        None,
        Linear,
        CuthillMcKee
    }

    /// <summary>
    /// Role of a vertex in the mesh.
    /// </summary>
    public enum VertexType
    {
        InputVertex = 0,
        SegmentVertex = 1,
        FreeVertex = 2,
        DeadVertex = 3,
        UndeadVertex = 4
    }

    internal enum FindDirectionResult
    {
        /// <summary>
        /// The point lies somewhere within the triangle.
        /// </summary>
        Within = 0,
        /// <summary>
        /// The point lies on the left hand side of the search edge.
        /// </summary>
        Leftcollinear = 1,
        /// <summary>
        /// The point lies on the right hand side of the search edge.
        /// </summary>
        Rightcollinear = 2
    }

    internal enum InsertVertexResult
    {
        /// <summary>
        /// The vertex was inserted.
        /// </summary>
        Successful = 0,
        /// <summary>
        /// Two triangles overlap.
        /// </summary>
        Encroaching = 1,
        /// <summary>
        /// The vertex lies on an existing segment.
        /// </summary>
        Violating = 2,
        /// <summary>
        /// The vertex is a duplicate.
        /// </summary>
        Duplicate = 3,
    }

    /// <summary>
    /// Indicates the result of locating a point in a triangle.
    /// </summary>
    internal enum LocateResult
    {
        /// <summary>
        /// The point lies strictly within the triangle.
        /// </summary>
        InTriangle = 0,
        /// <summary>
        /// The point lies on an edge of the triangle.
        /// </summary>
        OnEdge = 1,
        /// <summary>
        /// The point coincides with a vertex of the triangle.
        /// </summary>
        OnVertex = 2,
        /// <summary>
        /// The point lies outside all the triangles.
        /// </summary>
        Outside = 3,
    }
}

namespace SVGImporter.ClipperLib
{
    /// <summary>
    /// Boolean operation applied between subject and clip polygons.
    /// </summary>
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };
    /// <summary>
    /// Whether a polygon takes part as a subject or as a clip.
    /// </summary>
    public enum PolyType { ptSubject, ptClip };
    //By far the most widely used winding rules for polygon filling are
    //EvenOdd & NonZero (GDI, GDI+, XLib, OpenGL, Cairo, AGG, Quartz, SVG, Gr32)
    //Others rules include Positive, Negative and ABS_GTR_EQ_TWO (only in OpenGL)
    //see http://glprogramming.com/red/chapter11.html
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    /// <summary>
    /// How corners are joined when a path is offset.
    /// </summary>
    public enum JoinType { jtSquare, jtRound, jtMiter };
    /// <summary>
    /// How the ends of offset paths are treated, closed or open.
    /// </summary>
    public enum EndType { etClosedPolygon, etClosedLine, etOpenButt, etOpenSquare, etOpenRound };

    enum EdgeSide { esLeft, esRight };
    enum Direction { dRightToLeft, dLeftToRight };
}

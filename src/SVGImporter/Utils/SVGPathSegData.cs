/*
 * Line-cap and line-join choices numbered from zero, unlike the Unknown-first Rendering
 * counterparts.
 */
namespace SVGImporter.Utils
{       
    public enum StrokeLineCap
    {
        butt   = 0,
        round  = 1, 
        square = 2
    }

    public enum StrokeLineJoin
    {
        miter      = 0,
        miterClip  = 1,
        round      = 2,
        bevel      = 3
    }
}

/*
 * Paint methods plus stroke cap, stroke join and visibility choices.
 */
using SVGImporter.Utils;

namespace SVGImporter.Rendering
{	
    public enum SVGPaintMethod {
        SolidFill,
        LinearGradientFill,
        RadialGradientFill,
        ConicalGradientFill,
        PathDraw,
        NoDraw
    }
	
	/// <summary>
	/// Unknown holds 0 here, so a default value reads Unknown; the Utils StrokeLineCap and
	/// StrokeLineJoin start at butt and miter instead.
	/// </summary>
	public enum SVGStrokeLineCapMethod {
        Unknown     = 0,
        Butt        = 1,
        Round       = 2,
        Square      = 3
    }
	
	public enum SVGStrokeLineJoinMethod {
        Unknown     = 0,
        Miter		= 1,
        MiterClip	= 2,
        Round		= 3,
        Bevel		= 4
    }
	
    public enum SVGVisibility
    {
        Visible     = 0,
        Hidden      = 1,
        Collapse    = 2
    }		
}

/*
 * Gradient unit spaces and spread methods, both ushort-backed; spread methods reserve 0 for
 * Unknown.
 */
using SVGImporter.Document;

namespace SVGImporter.Rendering
{
    public enum SVGGradientUnit : ushort {
        UserSpaceOnUse      = 0,
        ObjectBoundingBox   = 1
    }
	
	public enum SVGSpreadMethod : ushort {
        Unknown  = 0,
        Pad      = 1,
        Reflect	 = 2,
        Repeat	 = 3
    }
}

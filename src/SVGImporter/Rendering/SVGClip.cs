/*
 * Unit spaces for clip paths, and a clip rule numbered the same way as SVGFillRule.
 */
using SVGImporter.Document;
using UnityEngine;

namespace SVGImporter.Rendering
{
	public enum SVGClipPathUnits {
        UserSpaceOnUse,
        ObjectBoundingBox
    }
    public enum SVGClipRule
    {
        nonzero = 0,
        evenodd = 1
	}
}

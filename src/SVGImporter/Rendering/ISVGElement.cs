/*
 * Contract for elements exposing attributes, paint and a transform matrix, plus their outline and
 * clip outline as nested lists of 2D points.
 */
using System.Collections.Generic;
using SVGImporter.Document;
using UnityEngine;

namespace SVGImporter.Rendering
{
    public interface ISVGElement
    {
        AttributeList             attrList { get; }
        SVGPaintable              paintable { get; }
        SVGMatrix                 transformMatrix { get; }

        List<List<Vector2>>       GetPath();
        List<List<Vector2>>       GetClipPath();
	}
}

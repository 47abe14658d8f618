/*
 * Drawing contract with BeforeRender taking a transform list and a parameterless Render.
 */
using UnityEngine;

namespace SVGImporter.Rendering
{
	public interface ISVGDrawable {
		void BeforeRender(SVGTransformList transformList);
		void Render();
	}
}

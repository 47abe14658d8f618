/*
 * Holds a clip outline and optional hole outlines. The constructors store the given lists by
 * reference without copying, and any field not passed in stays null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SVGImporter.Rendering {
	public class SVGClipPath {

		/// <summary>
		/// Path
		/// </summary>
		public List<Vector2> path;

		/// <summary>
		/// Holes for this path.
		/// </summary>
		public List<List<Vector2>> holes;

		public SVGClipPath () {

		}

		public SVGClipPath (List<Vector2> path) {
			this.path = path;
		}

		public SVGClipPath (List<Vector2> path, List<List<Vector2>> holes) {
			this.path = path;
			this.holes = holes;
		}
    }
}

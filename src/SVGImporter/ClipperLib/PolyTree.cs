/*
 * Data types for the Clipper polygon library. PolyTree is the root PolyNode: its children are the
 * top-level outlines and Total reports the size of m_AllPolys. The internal classes are singly or
 * doubly linked records for intersections, local minima, scanbeams and output points.
 */
using System.Collections.Generic;
namespace SVGImporter.ClipperLib
{
	public class PolyTree : PolyNode
	{
		internal List<PolyNode> m_AllPolys = new List<PolyNode>();

		public PolyTree() {}

		~PolyTree() { Clear();}
		
		public void Clear()
		{
			// Nulls each entry before clearing the list, and Clear also empties the root's child
			// list.
			for (int i = 0; i < m_AllPolys.Count; i++) m_AllPolys[i] = null;
			m_AllPolys.Clear();
			m_Childs.Clear();
		}

		public PolyNode GetFirst()
		{
			if (m_Childs.Count > 0)
				return m_Childs[0];
			else
				return null;
		}

		public int Total
		{
			get { return m_AllPolys.Count; }
		}
	}

	public class IntersectNode
	{
		internal TEdge Edge1, Edge2;
		internal IntPoint Pt;
	}

	internal class LocalMinima
	{
		internal long Y;
		internal TEdge LeftBound;
		internal TEdge RightBound;
		/// <summary>
		/// Next chains the minima into a singly linked list.
		/// </summary>
		internal LocalMinima Next;
	}

	internal class Scanbeam
	{
		internal long Y;
		internal Scanbeam Next;
	} 

	internal class OutPt
	{
		internal int Idx;
		internal IntPoint Pt;
		internal OutPt Next;
		internal OutPt Prev;
	}
}

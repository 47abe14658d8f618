using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Appends filled shapes, in one vertex colour at z = depth, to an object's mesh: its
/// CanvasMeshRenderer's, which is then pushed, or else its MeshFilter's.
/// </summary>
public static class GeometryDraw {

	/// <summary>
	/// A fan of trianglesPerQuarter triangles for each quarter turn around (x, y).
	/// </summary>
	public static void DrawCircle(GameObject gameObject, float x, float y, float radius, Color color, float depth, int trianglesPerQuarter)
	{
		int count = trianglesPerQuarter * 4;
		Vector3[] vertices = new Vector3[count + 1];
		int[] triangles = new int[count * 3];
		vertices[0] = new Vector3(x, y, depth);
		for(int i = 0; i < count; i++)
		{
			// Clockwise, as Unity's front faces are.
			float angle = -i * Mathf.PI * 2 / count;
			vertices[i + 1] = new Vector3(x + Mathf.Cos(angle) * radius, y + Mathf.Sin(angle) * radius, depth);
			triangles[i * 3] = 0;
			triangles[i * 3 + 1] = i + 1;
			triangles[i * 3 + 2] = (i + 1) % count + 1;
		}
		Append(gameObject, vertices, triangles, color);
	}

	public static void DrawRectCentered(GameObject gameObject, float x, float y, float width, float height, Color color, float depth)
	{
		float w = width / 2;
		float h = height / 2;
		Vector3[] vertices = {
			new Vector3(x - w, y - h, depth),
			new Vector3(x - w, y + h, depth),
			new Vector3(x + w, y + h, depth),
			new Vector3(x + w, y - h, depth)
		};
		Append(gameObject, vertices, new int[] { 0, 1, 2, 0, 2, 3 }, color);
	}

	static void Append(GameObject gameObject, Vector3[] vertices, int[] triangles, Color color)
	{
		CanvasMeshRenderer canvasMesh = gameObject.GetComponent<CanvasMeshRenderer>();
		Mesh mesh = canvasMesh != null ? canvasMesh.mesh : gameObject.GetComponent<MeshFilter>().mesh;

		List<Vector3> allVertices = new List<Vector3>(mesh.vertices);
		List<Color> colors = new List<Color>(mesh.colors);
		List<int> allTriangles = new List<int>(mesh.triangles);
		int first = allVertices.Count;
		allVertices.AddRange(vertices);
		foreach(Vector3 v in vertices)
			colors.Add(color);
		foreach(int index in triangles)
			allTriangles.Add(first + index);

		mesh.vertices = allVertices.ToArray();
		mesh.colors = colors.ToArray();
		mesh.triangles = allTriangles.ToArray();

		if(canvasMesh != null)
			canvasMesh.UpdateMesh();
	}
}

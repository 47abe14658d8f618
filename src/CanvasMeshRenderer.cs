/*
 * Renders a mesh through a CanvasRenderer with one material. Start pins the RectTransform to the
 * top-left and replaces any assigned mesh with an empty one; callers fill mesh and then call
 * UpdateMesh to push it.
 */
using UnityEngine;

[RequireComponent (typeof(CanvasRenderer))]
public class CanvasMeshRenderer : MonoBehaviour {

	public Mesh mesh;
	public Material material;
	RectTransform rect;
	CanvasRenderer canvasRenderer;

	// Use this for initialization
	void Start () {
		canvasRenderer = GetComponent<CanvasRenderer>();
		rect = GetComponent<RectTransform>();

		rect.pivot = new Vector2(0, 1);
		rect.anchorMin = new Vector2(0, 1);
		rect.anchorMax = new Vector2(0, 1);
		rect.position = Vector3.zero;

		canvasRenderer.materialCount = 1;
		canvasRenderer.SetMaterial(material, 0);

		mesh = new Mesh();
	}

	internal void UpdateMesh()
	{
		canvasRenderer.SetMesh(mesh);
	}
}

/*
 * Defines a width×height rectangle centred on the origin and, in the editor, sizes four wall
 * colliders around it. GetRandomInBounds samples uniformly inside that rectangle, grown or shrunk
 * by expand.
 */
using UnityEngine;

public class LevelBounds : MonoBehaviour {

	public BoxCollider2D top;
	public BoxCollider2D bottom;
	public BoxCollider2D left;
	public BoxCollider2D right;

	public float width = 25;
	public float height = 25;
	public float wallThickness = 1;

	public Rect Bounds { get { return new Rect(-width/2, -height/2, width, height); }}

	public Vector2 GetRandomInBounds(float expand = 0)
	{
		Rect bounds = Bounds;
		// A negative expand shrinks the rectangle; with width 25 and expand -2, x falls in [-10.5,
		// 10.5].
		bounds.xMin -= expand;
		bounds.xMax += expand;
		bounds.yMin -= expand;
		bounds.yMax += expand;

		return new Vector2(Random.Range(bounds.xMin, bounds.xMax), Random.Range(bounds.yMin, bounds.yMax));
	}

	void OnValidate()
	{
		// Each wall extends by wallThickness past both ends to close the corners, and each offset
		// puts the wall's inner face on the rectangle edge.
		top.size = new Vector2(width + wallThickness*2, wallThickness);
		top.offset = new Vector2(0, height/2 + wallThickness/2);

		bottom.size = new Vector2(width + wallThickness*2, wallThickness);
		bottom.offset = new Vector2(0, -height/2 - wallThickness/2);

		left.size = new Vector2(wallThickness, height + wallThickness*2);
		left.offset = new Vector2(-width/2 - wallThickness/2, 0);

		right.size = new Vector2(wallThickness, height + wallThickness*2);
		right.offset = new Vector2(width/2 + wallThickness/2, 0);
	}
}

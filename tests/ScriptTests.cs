using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests : Play
{
	[Fact]
	public void LevelBoundsShrinksForNegativeExpandAndPlacesWallsOutside()
	{
		LevelBounds level = new GameObject("Level", typeof(LevelBounds)).GetComponent<LevelBounds>();
		level.top = new GameObject("Top", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		level.bottom = new GameObject("Bottom", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		level.left = new GameObject("Left", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		level.right = new GameObject("Right", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
		level.gameObject.SendMessage("OnValidate");

		// Each wall is 1 thick and 27 long, centred 13 from the middle on its side.
		Assert.Equal(new Vector2(27, 1), level.top.size);
		Assert.Equal(new Vector2(0, 13), level.top.offset);
		Assert.Equal(new Vector2(0, -13), level.bottom.offset);
		Assert.Equal(new Vector2(1, 27), level.left.size);
		Assert.Equal(new Vector2(-13, 0), level.left.offset);
		Assert.Equal(new Vector2(13, 0), level.right.offset);

		for (int i = 0; i < 200; i++)
		{
			// With expand -2 every point stays within 10.5 of the centre on each axis, inside the
			// walls at 13.
			Vector2 p = level.GetRandomInBounds(-2);
			Assert.InRange(p.x, -10.5f, 10.5f);
			Assert.InRange(p.y, -10.5f, 10.5f);
		}
	}

	[Fact]
	public void RandomSoundNeverRepeatsWaitsMaxFrequencyAndNeedsTwoClips()
	{
		RandomSound sound = new GameObject("Boat", typeof(AudioSource), typeof(RandomSound)).GetComponent<RandomSound>();
		sound.sounds = new[] { new AudioClip { name = "a" }, new AudioClip { name = "b" }, new AudioClip { name = "c" } };

		string[] played = Capture(() =>
		{
			for (int i = 0; i < 30; i++)
			{
				sound.PlayRandom();
				sound.PlayRandom();
				// The second call in a round comes within maxFrequency of the first and must play
				// nothing; waiting maxFrequency plus one step lets the next round play, giving one
				// line per round.
				Run(sound.maxFrequency + Time.fixedDeltaTime);
			}
		}).Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(30, played.Length);
		for (int i = 1; i < played.Length; i++)
			Assert.NotEqual(played[i - 1], played[i]);

		sound.sounds = sound.sounds.Take(1).ToArray();
		// With only one clip PlayRandom prints nothing.
		Assert.Empty(Capture(sound.PlayRandom));
	}

	[Fact]
	public void GeometryDrawAppendsToStartedCanvasMeshAndPushesIt()
	{
		GameObject ui = new GameObject("UI", typeof(RectTransform), typeof(CanvasMeshRenderer));
		// One step runs Start, after which the pivot is (0, 1).
		PlayerLoop.Step();
		Assert.Equal(new Vector2(0, 1), ((RectTransform)ui.transform).pivot);

		GeometryDraw.DrawCircle(ui, 1, 2, 0.5f, Color.red, 0.3f, 4);
		GeometryDraw.DrawRectCentered(ui, 0, 0, 2, 1, Color.green, 0.4f);

		Mesh mesh = ui.GetComponent<CanvasRenderer>().GetMesh();
		Assert.Same(ui.GetComponent<CanvasMeshRenderer>().mesh, mesh);
		Assert.Equal(17 + 4, mesh.vertices.Length);
		Assert.Equal((16 + 2) * 3, mesh.triangles.Length);
		// Vertex 0 is the circle's centre at (1, 2) with z 0.3; vertices 1 to 16 lie on its rim at
		// radius 0.5.
		Assert.Equal(new Vector3(1, 2, 0.3f), mesh.vertices[0]);
		for (int i = 1; i < 17; i++)
		{
			Assert.Equal(0.5f, ((Vector2)mesh.vertices[i] - new Vector2(1, 2)).magnitude, 4);
			Assert.Equal(0.3f, mesh.vertices[i].z);
			Assert.Equal(Color.red, mesh.colors[i]);
		}
		for (int i = 17; i < 21; i++)
		{
			Assert.Equal(1, Math.Abs(mesh.vertices[i].x));
			Assert.Equal(0.5f, Math.Abs(mesh.vertices[i].y));
			Assert.Equal(0.4f, mesh.vertices[i].z);
			Assert.Equal(Color.green, mesh.colors[i]);
		}
		// The first 48 indices are the circle's 16 triangles; the rest use only vertices 17 to 20,
		// so the rectangle's indices are offset past the circle's vertices.
		Assert.All(mesh.triangles.Skip(48), index => Assert.InRange(index, 17, 20));
	}
}

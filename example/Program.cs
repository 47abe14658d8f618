// The start: does Unity's part and no more. It builds what the scene and the prefabs would hold, then
// reads lines from standard input: "H V S" holds the Horizontal and Vertical axes at H and V for S
// seconds of game time; "Cancel" or "Exit" presses that button once. A status line comes every second.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		BayScene.Build();
		int stepsPerSecond = (int)Math.Round(1 / Time.fixedDeltaTime);
		int step = 0;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			int steps = 1;
			if (words.Length == 3)
			{
				Input.SetAxis("Horizontal", float.Parse(words[0], CultureInfo.InvariantCulture));
				Input.SetAxis("Vertical", float.Parse(words[1], CultureInfo.InvariantCulture));
				steps = (int)Math.Round(float.Parse(words[2], CultureInfo.InvariantCulture) * stepsPerSecond);
			}
			else if (words.Length == 1)
				Input.PressButton(words[0]);
			else
				continue;

			for (int i = 0; i < steps; i++)
			{
				bool running = PlayerLoop.Step();
				if (++step % stepsPerSecond == 0)
					PrintStatus();
				if (!running)
					return;
			}
		}
	}

	static void PrintStatus()
	{
		SnakeController snake = UnityEngine.Object.FindObjectOfType<SnakeController>();
		string boats = string.Join(", ", UnityEngine.Object.FindObjectsOfType<BoatController>()
			.Select(b => string.Format("{0} {1} aboard", (Vector2)b.transform.position, b.numSailorsOnBoard)));
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "t {0:F2} | head {1} | boats {2} | sailors in the water {3}",
			Time.time, (Vector2)snake.transform.position, boats, UnityEngine.Object.FindObjectsOfType<SailorController>().Length));
	}
}

/// <summary>
/// What the scene and the prefabs would hold, with blank named clips and materials; every value not
/// named here is the script's own default.
/// </summary>
public static class BayScene
{
	public static GameController Build()
	{
		LevelBounds level = new GameObject("Level", typeof(LevelBounds)).GetComponent<LevelBounds>();
		level.top = Wall(level, "Top");
		level.bottom = Wall(level, "Bottom");
		level.left = Wall(level, "Left");
		level.right = Wall(level, "Right");
		level.gameObject.SendMessage("OnValidate");

		SailorController sailor = Prefab("Sailor", typeof(CircleCollider2D), typeof(SailorController)).GetComponent<SailorController>();
		sailor.soundEaten = new AudioClip { name = "eaten" };

		GameObject boat = Prefab("Boat", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(AudioSource), typeof(RandomSound), typeof(BoatController));
		new GameObject("Hull").transform.parent = boat.transform;
		boat.GetComponent<Rigidbody2D>().drag = 1;
		boat.GetComponent<CircleCollider2D>().radius = 0.26f;
		boat.GetComponent<RandomSound>().sounds = new[] { new AudioClip { name = "bump1" }, new AudioClip { name = "bump2" }, new AudioClip { name = "bump3" } };
		BoatController boatPrefab = boat.GetComponent<BoatController>();
		boatPrefab.sailorPrefab = sailor;
		boatPrefab.soundSpawn = new AudioClip { name = "spawn" };
		boatPrefab.soundSink = new AudioClip { name = "sink" };

		GameObject segment = Prefab("Segment", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(BoxCollider2D), typeof(HingeJoint2D), typeof(MeshFilter), typeof(MeshRenderer));

		SnakeController snake = new GameObject("Snake", typeof(Rigidbody2D), typeof(CircleCollider2D), typeof(MeshRenderer), typeof(AudioSource), typeof(SnakeController)).GetComponent<SnakeController>();
		snake.numSegments = 12;
		snake.snakeColor0 = new Color(0.1f, 0.5f, 0.2f);
		snake.snakeColor1 = new Color(0.9f, 0.8f, 0.2f);
		snake.material = new Material { name = "snake" };
		snake.particlesSailorBlood = new GameObject("Blood", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		snake.segmentPrefab = segment.GetComponent<Rigidbody2D>();

		BoatController placed = UnityEngine.Object.Instantiate(boatPrefab);
		placed.gameObject.name = "Boat";
		placed.transform.position = new Vector3(4, 4, 0);

		GameController game = new GameObject("Game", typeof(GameController)).GetComponent<GameController>();
		game.player = snake;
		game.boatPrefab = boatPrefab;
		game.levelBounds = level;
		return game;
	}

	static BoxCollider2D Wall(LevelBounds level, string name)
	{
		GameObject wall = new GameObject(name, typeof(BoxCollider2D));
		wall.transform.parent = level.transform;
		return wall.GetComponent<BoxCollider2D>();
	}

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject prefab = new GameObject(name, components);
		PlayerLoop.KeepOutOfScene(prefab);
		return prefab;
	}
}

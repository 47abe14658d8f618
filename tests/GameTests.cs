using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	readonly GameController game;
	readonly BoatController placed;

	public GameTests()
	{
		game = BayScene.Build();
		// Taken before any step has run, so this is the boat the built scene places itself; the
		// first restart is expected to adopt it into the game's list.
		placed = UnityEngine.Object.FindObjectOfType<BoatController>();
	}

	Rigidbody2D Head { get { return game.player.GetComponent<Rigidbody2D>(); } }

	static BoatController[] Boats() { return UnityEngine.Object.FindObjectsOfType<BoatController>(); }

	static SailorController[] Sailors() { return UnityEngine.Object.FindObjectsOfType<SailorController>(); }

	List<BoatController> GameList()
	{
		// Reads GameController's non-public instance field boats by reflection, so the game's own
		// list can be compared with the boats found in the scene.
		return (List<BoatController>)typeof(GameController).GetField("boats", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(game);
	}

	/// <summary>
	/// The boat's spin is stopped and the head put on it for one step, then far away.
	/// </summary>
	void Touch(BoatController boat)
	{
		boat.GetComponent<Rigidbody2D>().angularVelocity = 0;
		Head.position = boat.GetComponent<Rigidbody2D>().position;
		PlayerLoop.Step();
		// Moving the head far off and stopping it makes the contact last exactly one step.
		Head.position = new Vector2(50, 50);
		Head.velocity = Vector2.zero;
	}

	/// <summary>
	/// Holds the boat's spin, as a bump would give it, until the time is up or a sailor drops.
	/// </summary>
	static void Spin(BoatController boat, float degreesPerSecond, float seconds)
	{
		int aboard = boat.numSailorsOnBoard;
		// The step count is seconds over 0.02 rounded, e.g. 0.5 s gives 25 steps; the loop also
		// ends after the first step in which the number of sailors aboard changes.
		for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime) && boat.numSailorsOnBoard == aboard; i++)
		{
			// Set again before every step, so whatever the physics does to the spin, each step
			// starts at the given rate.
			boat.GetComponent<Rigidbody2D>().angularVelocity = degreesPerSecond;
			PlayerLoop.Step();
		}
	}

	[Fact]
	public void FirstRestartAdoptsPlacedBoatAndBuildsSnake()
	{
		// 1.02 s is 51 steps of 0.02 s.
		Run(1.02f);

		Assert.Contains(placed, GameList());
		Assert.Equal(game.startNumBoats, GameList().Count);
		Assert.Equal(game.startNumBoats, Boats().Length);

		// The first body found is the head's own; the rest are the segments.
		Rigidbody2D[] segments = game.player.GetComponentsInChildren<Rigidbody2D>().Skip(1).ToArray();
		Assert.Equal(game.player.numSegments, segments.Length);
		Assert.Null(segments[0].GetComponent<HingeJoint2D>());
		Assert.Same(Head, segments[0].GetComponent<FixedJoint2D>().connectedBody);
		for (int i = 0; i < segments.Length; i++)
		{
			if (i > 0)
				Assert.Same(segments[i - 1], segments[i].GetComponent<HingeJoint2D>().connectedBody);
			Mesh mesh = segments[i].GetComponent<MeshFilter>().mesh;
			Assert.Equal(17 + 4, mesh.vertices.Length);
			// Colours alternate in bands of four: i / 4 % 2 is 0 for segments 0 to 3 and 8 to 11,
			// giving snakeColor0, and 1 for 4 to 7, giving snakeColor1.
			Assert.All(mesh.colors, c => Assert.Equal(i / 4 % 2 == 0 ? game.player.snakeColor0 : game.player.snakeColor1, c));
		}
		Assert.True((Head.position - segments[0].position).magnitude < 1e-4f);
	}

	[Fact]
	public void OneBoatSpawnsEachSpawnFrequencyUpToNumBoats()
	{
		Run(1.5f);
		// Each spawnFrequency interval adds one boat; the two rounds past numBoats check that the
		// count stays capped there.
		for (int expected = game.startNumBoats + 1; expected <= game.numBoats + 2; expected++)
		{
			Run(game.spawnFrequency);
			Assert.Equal(Math.Min(expected, game.numBoats), Boats().Length);
		}
	}

	[Fact]
	public void CancelRestartsTheBayAndExitQuits()
	{
		Run(1.02f);
		Rigidbody2D firstSegment = game.player.GetComponentsInChildren<Rigidbody2D>()[1];
		// A loose sailor at (8, -8) must also be cleared by the restart.
		UnityEngine.Object.Instantiate(placed.sailorPrefab).transform.position = new Vector3(8, -8, 0);
		Run(game.spawnFrequency);
		BoatController[] before = Boats();
		Assert.Equal(game.startNumBoats + 1, before.Length);

		Input.PressButton("Cancel");
		// Step still returns true: Cancel restarts the bay but does not quit.
		Assert.True(PlayerLoop.Step());

		Assert.Empty(Sailors());
		Assert.Equal(game.startNumBoats, Boats().Length);
		Assert.Empty(Boats().Intersect(before));
		// Ordering both by hash code compares the scene's boats and the game's list as sets.
		Assert.Equal(Boats().OrderBy(b => b.GetHashCode()), GameList().OrderBy(b => b.GetHashCode()));
		Rigidbody2D[] bodies = game.player.GetComponentsInChildren<Rigidbody2D>();
		Assert.Equal(1 + game.player.numSegments, bodies.Length);
		// The body is rebuilt with the same segment count, but none of the old segments.
		Assert.DoesNotContain(firstSegment, bodies);

		Input.PressButton("Exit");
		Assert.False(PlayerLoop.Step());
	}

	[Fact]
	public void ThrottleDrivesHeadAlongLocalMinusXAndBrakeHoldsSpeed()
	{
		Run(1.02f);
		Input.SetAxis("Vertical", 1);
		Run(4);

		// The head's local -x axis in world space; a dot product above 0.99 keeps the velocity
		// within about 8 degrees of it.
		Vector2 back = -(Vector2)Head.transform.right;
		Assert.True(Vector2.Dot(Head.velocity.normalized, back) > 0.99f);
		// Without the brake the throttle would reach 2 * 4 = 8; the brake settles it where it just
		// matches the throttle.
		SnakeController snake = game.player;
		Assert.InRange(Head.velocity.magnitude, snake.maximumVelocity, snake.maximumVelocity + snake.acceleratorPower / snake.maximumVelocityBrakeForce);
	}

	[Fact]
	public void SailorTouchingHeadIsEatenWithBlood()
	{
		Run(1.02f);
		SailorController sailor = UnityEngine.Object.Instantiate(placed.sailorPrefab);
		// Put on the head so the contact happens in the very next step.
		sailor.transform.position = Head.position;

		string output = Capture(() => PlayerLoop.Step());

		Assert.Empty(Sailors());
		Assert.Equal(35, game.player.particlesSailorBlood.particleCount);
		Assert.Equal(sailor.transform.position, game.player.particlesSailorBlood.transform.position);
		Assert.Contains("Snake plays eaten", output);
	}

	[Fact]
	public void NewBoatDropsToSurfaceThenBobs()
	{
		List<float> heights = new List<float>();
		// No Run first: the placed boat's height z is sampled from the very first step.
		for (int i = 0; i < 120; i++)
		{
			PlayerLoop.Step();
			heights.Add(placed.transform.position.z);
		}

		Assert.True(heights[0] < -9);
		int landed = heights.FindIndex(z => Math.Abs(z - placed.surfaceOffset) < 1e-5f);
		// Landing within 1e-5 of surfaceOffset is expected between steps 98 and 101, about two
		// seconds in.
		Assert.InRange(landed, 98, 101);
		List<float> bobbing = heights.Skip(landed + 1).ToList();
		// After landing, z stays within 0.026 of surfaceOffset and takes more than ten distinct
		// values, so the boat moves rather than resting.
		Assert.All(bobbing, z => Assert.InRange(z, placed.surfaceOffset - 0.026f, placed.surfaceOffset + 0.026f));
		Assert.True(bobbing.Distinct().Count() > 10);
	}

	[Fact]
	public void TouchedSpinningBoatDropsSailorsAndSinksWithTheLast()
	{
		Run(1.02f);
		Rigidbody2D body = placed.GetComponent<Rigidbody2D>();
		string output = "";
		// Five rounds of a touch, then half a second at 720 degrees per second; each round must
		// drop exactly one sailor, from 5 aboard down to 0.
		for (int aboard = 4; aboard >= 0; aboard--)
		{
			Touch(placed);
			output = Capture(() => Spin(placed, 720, 0.5f));
			Assert.Equal(aboard, placed.numSailorsOnBoard);
			// The last sailor found must lie within 0.05 of the boat's position.
			Assert.True(((Vector2)Sailors().Last().transform.position - body.position).magnitude < 0.05f);
		}
		// Only the final round's output is kept, the round in which the last sailor drops.
		Assert.Contains("Boat plays sink", output);

		// 1.1 s after the last drop, the collider radius is 0 and the boat is gone from both the
		// scene and the game's list.
		Run(1.1f);
		Assert.Equal(0, placed.GetComponent<CircleCollider2D>().radius);
		Assert.DoesNotContain(placed, Boats());
		Assert.DoesNotContain(placed, GameList());
	}

	[Fact]
	public void SailorRulesAndGentleBumps()
	{
		Run(1.02f);
		Rigidbody2D body = placed.GetComponent<Rigidbody2D>();

		// A change of spin direction starts the count again: two spins of about 150 degrees one way,
		// each after a short turn back, make no half turn.
		Touch(placed);
		for (int i = 0; i < 2; i++)
		{
			// -600 for 0.06 s is 3 steps, 36 degrees back; 600 for 0.26 s is 13 steps, 156 degrees
			// forward.
			Spin(placed, -600, 0.06f);
			Spin(placed, 600, 0.26f);
		}
		Assert.Equal(5, placed.numSailorsOnBoard);

		// A touch more than a second ago drops no sailor.
		Touch(placed);
		Run(1.1f);
		Spin(placed, 720, 0.5f);
		Assert.Equal(5, placed.numSailorsOnBoard);

		// A bump under relative speed 1 plays no clip; a harder one plays one.
		body.velocity = new Vector2(0.5f, 0);
		Assert.DoesNotContain("plays bump", Capture(() => Touch(placed)));
		PlayerLoop.Step();
		// A head speed of 3 gives a bump well over the relative speed of 1.
		Head.velocity = new Vector2(3, 0);
		Assert.Contains("Boat plays bump", Capture(() => Touch(placed)));
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene, clock and console are shared: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene at time zero, with Random seeded.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		PlayerLoop.Reset();
		UnityEngine.Random.InitState(3);
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Time.fixedDeltaTime); i++)
			PlayerLoop.Step();
	}

	/// <summary>
	/// What the stand-in prints (clips played, particles shown) while the action runs.
	/// </summary>
	protected static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}

// Stand-in for the Unity engine's player loop, clock, input and application (PlayerLoop, Time, Input,
// Application, Debug). The host drives it: one PlayerLoop.Step runs one fixed step, and the host sets
// the axes and presses the buttons that a player would. Not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal static int frame;
		internal static bool quit;
		internal static List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		internal static List<Object> destroyQueue = new List<Object>();

		/// <summary>
		/// Makes a root object a prefab: never found, started or updated, only cloned.
		/// </summary>
		public static void KeepOutOfScene(GameObject prefab)
		{
			prefab.inScene = false;
		}

		/// <summary>
		/// Empties the scene and sets the clock, the input and the tweens back to the start.
		/// </summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			Physics2D.touching.Clear();
			LeanTween.tweens.Clear();
			Input.Reset();
			frame = 0;
			quit = false;
		}

		/// <summary>
		/// Runs one fixed step: Start, FixedUpdate, physics, due Invoke calls, Update and the tweens,
		/// then the deferred Destroy. Returns false once the game has quit.
		/// </summary>
		public static bool Step()
		{
			List<MonoBehaviour> behaviours = GameObject.InScene().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Call("FixedUpdate");
			Physics2D.Simulate(Time.fixedDeltaTime);
			foreach (Tuple<MonoBehaviour, string, float> due in invokes.Where(i => i.Item3 <= Time.time).ToList())
			{
				invokes.Remove(due);
				if (!due.Item1.destroyed)
					due.Item1.Call(due.Item2);
			}
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Call("Update");
			LeanTween.update();
			while (destroyQueue.Count > 0)
			{
				Object obj = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (!obj.destroyed)
					DestroyNow(obj);
			}
			Input.Reset(false);
			frame++;
			return !quit;
		}

		static void DestroyNow(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject == null)
			{
				Component component = (Component)obj;
				component.destroyed = true;
				if (component is MonoBehaviour)
					((MonoBehaviour)component).Call("OnDestroy");
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (MonoBehaviour behaviour in gameObject.GetComponentsInChildren<MonoBehaviour>())
			{
				behaviour.destroyed = true;
				behaviour.Call("OnDestroy");
			}
			gameObject.transform.SetParent(null);
			foreach (Transform t in gameObject.GetComponentsInChildren<Transform>())
			{
				t.gameObject.destroyed = true;
				GameObject.all.Remove(t.gameObject);
			}
		}
	}

	public static class Time
	{
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float deltaTime { get { return fixedDeltaTime; } }
		public static float time { get { return (float)(PlayerLoop.frame * (double)fixedDeltaTime); } }
	}

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> pressed = new HashSet<string>();

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>
		/// True during the one step after the host pressed the button.
		/// </summary>
		public static bool GetButtonDown(string buttonName)
		{
			return pressed.Contains(buttonName);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		public static void PressButton(string buttonName)
		{
			pressed.Add(buttonName);
		}

		internal static void Reset(bool axesToo = true)
		{
			pressed.Clear();
			if (axesToo)
				axes.Clear();
		}
	}

	public static class Application
	{
		/// <summary>
		/// Ends the run: the step that calls it is the last.
		/// </summary>
		public static void Quit()
		{
			PlayerLoop.quit = true;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// There is no renderer: draws nothing.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color = default(Color)) { }
	}
}

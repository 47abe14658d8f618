// Stand-in for the Unity engine's sound, mesh, renderer and UI components. There is no speaker and no
// renderer: AudioSource.PlayOneShot and ParticleSystem.Emit each print one line of what they would
// play or show, and the others only hold what they are given. Not the engine itself.
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Material : Object { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("{0} plays {1}", gameObject.name, clip == null ? "nothing" : clip.name);
		}
	}

	public class ParticleSystem : Component
	{
		public int particleCount { get; private set; }

		public void Emit(int count)
		{
			particleCount += count;
			Console.WriteLine("{0} shows {1} particles at {2}", gameObject.name, count, transform.position);
		}
	}

	public class MeshFilter : Component
	{
		Mesh ownMesh;

		public Mesh mesh { get { return ownMesh ?? (ownMesh = new Mesh()); } set { ownMesh = value; } }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class CanvasRenderer : Component
	{
		Mesh mesh;

		public int materialCount;

		public void SetMaterial(Material material, int index) { }

		public void SetMesh(Mesh mesh) { this.mesh = mesh; }

		/// <summary>
		/// What was last pushed with SetMesh, for the tests.
		/// </summary>
		public Mesh GetMesh() { return mesh; }
	}
}

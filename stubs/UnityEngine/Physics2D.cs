// Stand-in for the Unity engine's 2D physics (Rigidbody2D, colliders, joints, Collision2D), plainly:
// forces and torque integrate into velocity, position and rotation, damped by drag as Box2D does, with
// no gravity; circles that start to overlap send OnCollisionEnter2D to both sides. No collision
// response and no joint solving: a joint only holds its connected body. Not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector2 velocity;
		/// <summary>
		/// Degrees per second.
		/// </summary>
		public float angularVelocity;
		public Vector2 centerOfMass;
		Vector2 force;
		float torque;

		/// <summary>
		/// The transform's; moving a body leaves the bodies among its children where they are.
		/// </summary>
		public Vector2 position { get { return transform.position; } set { Move(value, rotation); } }

		/// <summary>
		/// Degrees about z.
		/// </summary>
		public float rotation
		{
			get { Vector3 right = transform.right; return Mathf.Atan2(right.y, right.x) * Mathf.Rad2Deg; }
			set { Move(position, value); }
		}

		public Vector2 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

		public void AddForce(Vector2 force)
		{
			this.force += force;
		}

		public void AddForceAtPosition(Vector2 force, Vector2 position)
		{
			AddForce(force);
			Vector2 arm = position - worldCenterOfMass;
			torque += arm.x * force.y - arm.y * force.x;
		}

		public void AddTorque(float torque)
		{
			this.torque += torque;
		}

		void Move(Vector2 to, float angle)
		{
			Rigidbody2D[] bodies = GetComponentsInChildren<Rigidbody2D>().Where(b => b != this).ToArray();
			Vector3[] positions = bodies.Select(b => b.transform.position).ToArray();
			Quaternion[] rotations = bodies.Select(b => b.transform.rotation).ToArray();
			transform.position = new Vector3(to.x, to.y, transform.position.z);
			transform.rotation = Quaternion.Euler(0, 0, angle);
			for (int i = 0; i < bodies.Length; i++)
			{
				bodies[i].transform.position = positions[i];
				bodies[i].transform.rotation = rotations[i];
			}
		}

		internal void Step(float dt)
		{
			velocity += force / mass * dt;
			velocity *= 1 / (1 + dt * drag);
			// The inertia of a disc of the body's circle; a body without one does not turn.
			CircleCollider2D circle = GetComponent<CircleCollider2D>();
			float inertia = circle == null ? 0 : mass * circle.radius * circle.radius / 2;
			if (inertia > 0)
				angularVelocity += torque / inertia * dt * Mathf.Rad2Deg;
			angularVelocity *= 1 / (1 + dt * angularDrag);
			force = Vector2.zero;
			torque = 0;
			Move(position + velocity * dt, rotation + angularVelocity * dt);
		}
	}

	public class Collider2D : Component
	{
		public Vector2 offset;
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Joint2D : Component
	{
		public Rigidbody2D connectedBody;
	}

	public class HingeJoint2D : Joint2D { }

	public class FixedJoint2D : Joint2D { }

	public class Collision2D
	{
		public GameObject gameObject { get; private set; }
		public Vector2 relativeVelocity { get; private set; }

		internal Collision2D(GameObject gameObject, Vector2 relativeVelocity)
		{
			this.gameObject = gameObject;
			this.relativeVelocity = relativeVelocity;
		}
	}

	static class Physics2D
	{
		internal static HashSet<Tuple<CircleCollider2D, CircleCollider2D>> touching = new HashSet<Tuple<CircleCollider2D, CircleCollider2D>>();

		internal static void Simulate(float dt)
		{
			foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
				body.Step(dt);

			CircleCollider2D[] circles = Object.FindObjectsOfType<CircleCollider2D>();
			HashSet<Tuple<CircleCollider2D, CircleCollider2D>> now = new HashSet<Tuple<CircleCollider2D, CircleCollider2D>>();
			for (int i = 0; i < circles.Length; i++)
			{
				for (int j = i + 1; j < circles.Length; j++)
				{
					CircleCollider2D a = circles[i], b = circles[j];
					Vector2 apart = (Vector2)a.transform.TransformPoint(a.offset) - (Vector2)b.transform.TransformPoint(b.offset);
					if (a.transform.root == b.transform.root || apart.magnitude >= a.radius + b.radius)
						continue;
					Tuple<CircleCollider2D, CircleCollider2D> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair))
						continue;
					Vector2 relative = VelocityOf(b) - VelocityOf(a);
					a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(b.gameObject, relative));
					b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(a.gameObject, -relative));
				}
			}
			touching = now;
		}

		static Vector2 VelocityOf(Collider2D collider)
		{
			Rigidbody2D body = collider.GetComponentInParent<Rigidbody2D>();
			return body == null ? Vector2.zero : body.velocity;
		}
	}
}

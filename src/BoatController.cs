/*
 * Drives an AI boat that drops in, wanders inside the level, spills sailors when spun, and finally
 * sinks. Start tweens the boat up from z -10 to its surface height and blocks bobbing until
 * OnSpawnComplete runs. FixedUpdate picks a new random target every turnFrequency seconds, steers
 * toward it with torque, thrusts only when roughly facing it, and damps sideways drift. It also
 * sums rotation in one direction; each time that sum passes turnAmountForSailor shortly after a
 * snake collision, a sailor spawns, and the last sailor triggers Sink, which tweens the boat
 * under, shrinks its collider, destroys it and tells GameController.
 */
using UnityEngine;

public class BoatController : MonoBehaviour {

	Transform hull;
	Rigidbody2D body;
	CircleCollider2D collider;
	RandomSound sound;

	public GameController game;

	public float motorPower = 1f;
	public float turnPower = 0.1f;
	public float turnFrequency = 2f;
	public float sidewaysVelocityCancelPower = 0.5f;
	float timeToTurn;
	float turnTargetAngle;
	Vector2 targetPos;
	public SailorController sailorPrefab;
	/// <summary>
	/// NaN marks that there is no previous angle yet, so the first FixedUpdate adds nothing to
	/// rotationSum.
	/// </summary>
	float lastRotation = float.NaN;
	float rotationSum;
	int numRotations;
	public int turnAmountForSailor = 180;
	public int numSailorsOnBoard = 5;
	float lastPlayerCollisionTime;
	bool isSinking;
	bool isSpawning = true;

	public LevelBounds bounds;

	public AudioClip soundSpawn;
	public AudioClip soundSink;

	public float surfaceOffset = -0.05f;
	public float colliderRadius = 0.26f;

	static readonly Quaternion FaceCamera = Quaternion.Euler(-45, 0, 0);

	void Start () 
	{
		hull = transform.Find("Hull");
		body = GetComponent<Rigidbody2D>();
		sound = GetComponent<RandomSound>();
		collider = GetComponent<CircleCollider2D>();
		bounds = FindObjectOfType<LevelBounds>();
		// Starts the first retarget countdown anywhere in [0, turnFrequency), so boats created
		// together do not all pick a target on the same step.
		timeToTurn = Random.Range(0, turnFrequency);
		// Keeps the collider's authored radius so Sink can shrink it from that value down to zero.
		colliderRadius = collider.radius;

		LeanTween.value (gameObject, (float t) => {
			Vector3 p = transform.position;
			p.z = Mathf.Lerp(-10, surfaceOffset, t);
			transform.position = p;
		}, 0, 1, 2).setEase (LeanTweenType.easeOutBounce).setOnComplete (OnSpawnComplete);
		sound.PlayExternal(soundSpawn);
	}

	void OnSpawnComplete()
	{
		isSpawning = false;
	}

	void Update()
	{
		// The hull keeps a fixed -45 degree X tilt whatever the body's 2D rotation is, and this
		// runs even while spawning or sinking.
		hull.transform.rotation = FaceCamera;

		if(isSpawning || isSinking)
			return;

		Vector3 p = transform.position;
		// Bobs 0.025 units around surfaceOffset; sin(time*8) repeats about every 0.785 seconds.
		p.z = surfaceOffset + Mathf.Sin(Time.time * 8) * 0.025f;
		transform.position = p;
	}

	void FixedUpdate () 
	{
		timeToTurn -= Time.fixedDeltaTime;
		if(timeToTurn <= 0)
		{
			// A negative expand shrinks the area, so targets stay at least 2 units inside each
			// edge.
			targetPos = bounds.GetRandomInBounds(-2);
			timeToTurn = turnFrequency;
		}

		turnTargetAngle = Mathf.Atan2(targetPos.y - body.position.y, targetPos.x - body.position.x) * Mathf.Rad2Deg;
		Debug.DrawRay(targetPos, Vector3.forward, Color.red);

		float angle = body.rotation;
		float ang = Mathf.DeltaAngle(angle, turnTargetAngle);
		// force is 1 when facing the target, 0.5 at 90 degrees and 0 at 180. Thrust uses force*2-1
		// clamped to 0..1, so it only pushes within 90 degrees; for example, an error of 45
		// degrees gives force 0.75 and thrust 0.5*motorPower.
		float force = 1-Mathf.Abs(ang)/180.0f;
		// Torque saturates at ±turnPower once the heading error is larger than 1 degree.
		body.AddTorque(Mathf.Clamp(ang,-1,1) * turnPower);
		body.AddForce(transform.right * motorPower * Mathf.Clamp01(force*2-1));

		UpdateFriction(body);

		Vector2 dir = new Vector2(Mathf.Cos(turnTargetAngle * Mathf.Deg2Rad), Mathf.Sin(turnTargetAngle * Mathf.Deg2Rad));
		Debug.DrawRay(transform.position, dir, Color.magenta);

		dir = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad));
		Debug.DrawRay(transform.position, dir * force, Color.yellow);

		float rotationDelta = Mathf.DeltaAngle(lastRotation, body.rotation);
		// When the turn direction reverses, the sum resets, so only continuous spinning one way
		// counts.
		if(Mathf.Sign(rotationDelta) != Mathf.Sign(rotationSum))
			rotationSum = 0;
		if(!float.IsNaN(lastRotation))
		{
			rotationSum += rotationDelta;
		}

		// With the default 180, the boat must turn more than half a circle in one direction.
		if(Mathf.Abs(rotationSum) > turnAmountForSailor)
		{
			numRotations++;
			rotationSum = 0;
			OnRotationComplete();
		}

		lastRotation = body.rotation;
	}

	void OnRotationComplete()
	{
		// Spins only spill a sailor within 1 second of the last snake collision.
		if(Time.time - lastPlayerCollisionTime > 1)
			return;
		if(numSailorsOnBoard <= 0)
			return;

		SailorController sailor = GameObject.Instantiate(sailorPrefab);
		sailor.transform.position = body.position;

		numSailorsOnBoard--;
		if(numSailorsOnBoard == 0)
			Sink();
	}

	void Sink()
	{
		// Guards against a second sink tween and sound if Sink is reached again.
		if(isSinking)
			return;
		isSinking = true;
		sound.PlayExternal(soundSink);
		LeanTween.value (gameObject, (float t) => {
			Vector3 p = transform.position;
			p.z = Mathf.Lerp(surfaceOffset, 0.6f, t);
			transform.position = p;
			// The collider shrinks to radius 0 as the boat goes down.
			collider.radius = Mathf.Lerp(colliderRadius, 0, t);
		}, 0, 1, 1).setEase (LeanTweenType.easeInQuad).setOnComplete (OnSinkComplete);
	}

	void OnSinkComplete()
	{
		Destroy(gameObject);
	}

	void OnDestroy()
	{
		// Runs on every destruction path, both sinking and GameController clearing, so the
		// controller can drop this boat from its list.
		game.OnBoatDestroyed(this);
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.GetComponentInParent<SnakeController>() != null)
		{
			lastPlayerCollisionTime = Time.time;
		}

		// Check gentle bump before playing hit sound:
		if(other.relativeVelocity.magnitude < 1)
		{
			return;
		}

		if(sound != null)
			sound.PlayRandom();
	}

	static Vector2 GetLateralVelocity(Rigidbody2D body)
	{
		Vector2 lateralUpVector = body.transform.up;
		// Projects the velocity onto the local up axis, which is perpendicular to the forward
		// (right) axis; this gives the sideways component.
		return Vector2.Dot(lateralUpVector, body.velocity) * lateralUpVector;
	}

	// NOTE: Needs to be applied every update to be denting motion
	void UpdateFriction(Rigidbody2D segment)
	{
		// Scaling by mass turns sidewaysVelocityCancelPower into a per-second deceleration rate;
		// 0.5 removes sideways velocity at 0.5 times its current value each second.
		Vector2 sidewaysVelocity = segment.mass * -GetLateralVelocity(segment) * sidewaysVelocityCancelPower;

		// apply force to center of mass:
		segment.AddForceAtPosition(sidewaysVelocity, segment.worldCenterOfMass);
	}
}

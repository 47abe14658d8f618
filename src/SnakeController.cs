/*
 * Drives a 2D snake: a physics head plus a chain of jointed segment bodies parented to it. Restart
 * builds and coils the chain, and until it has run FixedUpdate does nothing. Each physics step
 * turns the Horizontal and Vertical axes into forces on the head, caps its speed, and applies
 * per-body friction through UpdateFriction. Hitting an object with SailorController spawns
 * particles, calls Eaten and plays that object's sound.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SnakeController : MonoBehaviour {
    /// <summary>
    /// Needs CircleCollider2D, BoxCollider2D, HingeJoint2D and MeshRenderer; Restart reads each one
    /// with no null check.
    /// </summary>
    public Rigidbody2D segmentPrefab;
    public int numSegments = 1;
    [Range(0.01f, 16.0f)]
    public float segmentLength = 2.0f;
    [Range(0.01f, 16.0f)]
    public float segmentWidth = 0.5f;
    public float segmentMass = 0.1f;
    public float headMass = 5.0f;

    /// <summary>
    /// Scales steering with the head's speed as a fraction of maximumVelocity, not with throttle
    /// input.
    /// </summary>
    public float steerPowerAcceleratingBoost = 1;
    public float steerPower = 5.0f;

    public Vector2 steerPointOffset;
    public float acceleratorPower = 2;

    public float maximumVelocity = 2.0f;
    public float maximumVelocityBrakeForce = 1.0f;
    public float turningVelocityLimiter = 1.3f;
    public float segmentLinearDrag;
    public float segmentAngularDrag = 0.05f;
    public float segmentSidewaysVelocityCancelPower = 1.0f;
    [Range(0.0f, 10.0f)]
    public float brakeForceMultiplier = 0.1f;

    public Color snakeColor0;
    public Color snakeColor1;

    public Material material;

    private Rigidbody2D body;
    private List<Rigidbody2D> segments;

    public ParticleSystem particlesSailorBlood;

    // Use this for initialization
    void Start () {
        // This object also needs CircleCollider2D and MeshRenderer; the head collider's diameter
        // equals segmentWidth.
        body = GetComponent<Rigidbody2D>();
        body.mass = headMass;

        CircleCollider2D headCollider = GetComponent<CircleCollider2D>();
        headCollider.radius = segmentWidth / 2;


        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
        meshRenderer.material = material;
    }

    void FixedUpdate () {
        if (segments == null) {
            return;
        }
        Vector2 side = new Vector2(0, Input.GetAxis("Horizontal"));
        side = transform.TransformVector(side);

        // Positive Vertical pushes toward local -x, away from the +x side where Restart lays out
        // the segments; Horizontal pushes along local y.
        Vector2 forward = new Vector2(-Input.GetAxis("Vertical"),  0);
        forward = transform.TransformVector(forward);

        float maxVelocityModifier = Mathf.Clamp01(body.velocity.magnitude / maximumVelocity) * steerPowerAcceleratingBoost;
        Vector3 steerPoint = transform.TransformPoint(body.centerOfMass + steerPointOffset);
        
        // With unit scale, steerPower 5 and full input the force is already 5 before the boost, so
        // the cap below trims it to 3.
        Vector2 steeringForce = side * steerPower * (1 + maxVelocityModifier);

        if (steeringForce.magnitude > 3) {
            steeringForce = steeringForce.normalized * 3;
        }

        Debug.DrawRay(steerPoint, steeringForce, Color.green);
        Debug.DrawRay(steerPoint, forward, Color.red);

        // Scaling by mass keeps the head's own acceleration from input independent of headMass.
        body.AddForceAtPosition(steeringForce * body.mass, steerPoint);
        body.AddForceAtPosition(forward * body.mass * acceleratorPower, steerPoint);

        bool accelerating = forward.magnitude > 0.1f;
        UpdateFriction(body, false, accelerating);

        // Turning lowers the limit: maximumVelocity 2, full turn and limiter 1.3 give 0.7; at
        // speed 1.2 the brake is 0.5 × maximumVelocityBrakeForce × mass, against the velocity.
        float currentMaximumVelocity = Mathf.Clamp(maximumVelocity - Mathf.Abs(side.magnitude) * turningVelocityLimiter, 0, maximumVelocity);

        if (body.velocity.magnitude > currentMaximumVelocity) {
            Vector2 direction = (body.velocity * -1).normalized;
            float overVelocity = (body.velocity.magnitude - currentMaximumVelocity);

            Vector2 brakingForce = direction * overVelocity * maximumVelocityBrakeForce * body.mass;

            Debug.DrawRay(body.transform.position, brakingForce);

            body.AddForce(brakingForce);
        }
        
        
        // Only segments get sideways cancelling; the head does not.
        foreach (Rigidbody2D segment in segments) {
            UpdateFriction(segment, true, accelerating);
        }
    }

    /// <summary>
    /// Requires numSegments of at least 1, since segments[0] is read at the end; any earlier chain
    /// is destroyed first.
    /// </summary>
    public void Restart () {
        Rigidbody2D previousSegment = body;

        if (segments != null) {
            segments.ForEach(segment => {
                Destroy(segment.gameObject);
            });
        }


        segments = new List<Rigidbody2D>(numSegments);

        body.rotation = 0;
        transform.rotation = Quaternion.identity;


        for (int i = 0; i < numSegments; i ++) {
            Rigidbody2D segment = Instantiate(segmentPrefab);
            segment.transform.parent = transform;

            segment.transform.localPosition = new Vector3(segmentLength * i, 0, 0);

            CircleCollider2D circleCollider = segment.GetComponent<CircleCollider2D>();
            circleCollider.radius = segmentWidth / 2;
            // With the circle at the far end and the box spanning 0 to segmentLength, each segment
            // is a box with a round cap.
            circleCollider.offset = new Vector2(segmentLength, 0.0f);

            BoxCollider2D boxCollider = segment.GetComponent<BoxCollider2D>();
            boxCollider.size = new Vector2(segmentLength, segmentWidth);
            boxCollider.offset = new Vector2(segmentLength / 2, 0.0f);

            HingeJoint2D hinge = segment.GetComponent<HingeJoint2D>();
            hinge.connectedBody = previousSegment;

            // The first segment swaps its hinge for a FixedJoint2D to the head, so it moves
            // rigidly with the head while later segments pivot.
            if (i == 0) {
                Destroy(hinge);
                FixedJoint2D fixedJoint = segment.gameObject.AddComponent<FixedJoint2D>();
                fixedJoint.connectedBody = body;
            }

            segment.mass = segmentMass;
            segment.drag = segmentLinearDrag;
            segment.angularDrag = segmentAngularDrag;


            // Colours alternate in bands of four: i 0–3 use snakeColor0, 4–7 snakeColor1, 8–11
            // snakeColor0 again.
            Color sectionColor = (i / 4) % 2 == 0 ? snakeColor0 : snakeColor1;
            GeometryDraw.DrawCircle(segment.gameObject, circleCollider.offset.x, circleCollider.offset.y, circleCollider.radius, sectionColor, 0.001f * (1+i), 4);
            GeometryDraw.DrawRectCentered(segment.gameObject, boxCollider.offset.x, boxCollider.offset.y, boxCollider.size.x, boxCollider.size.y, sectionColor, 0.001f * (1+i));



            MeshRenderer meshRenderer = segment.GetComponent<MeshRenderer>();
            meshRenderer.material = material;


            segments.Add(segment);
            previousSegment = segment;
        }

        Vector2 spawnPosition = new Vector2();

        // Replaces the straight layout with a two-turn (4π) spiral around the world origin;
        // currentIndex counts down from numSegments, so the first segment is outermost: with 4
        // segments the distances are 0.9, 0.725, 0.55 and 0.375.
        int currentIndex = numSegments;
        float offset = UnityEngine.Random.Range(0, Mathf.PI * 2);
        foreach (Rigidbody2D segment in segments) {
            float step = offset + currentIndex / (float)numSegments * Mathf.PI * 4;
            float distance = 0.2f + currentIndex / (float)numSegments * 0.7f;
            segment.position = new Vector2(spawnPosition.x + Mathf.Cos(step) * distance, spawnPosition.y + Mathf.Sin(step) * distance);
            currentIndex--;
        }

        // The head sits on the first segment, where the fixed joint ties the two together.
        body.position = segments[0].position;
    }

    /// <summary>
    /// Sideways means along local up, since the snake's length runs along local x.
    /// </summary>
    private static Vector2 GetLateralVelocity(Rigidbody2D body) {
        Vector2 cachedUpVector = body.transform.up;
        return Vector2.Dot(cachedUpVector, body.velocity) * cachedUpVector;
    }

    private static Vector2 GetForwardVelocity(Rigidbody2D body) {
        Vector2 cachedForwardVector = body.transform.right;
        return Vector2.Dot(cachedForwardVector, body.velocity) * cachedForwardVector;
    }

    /// <summary>
    /// Forces act at the centre of mass, so they damp motion without adding torque; forward braking
    /// applies only when there is no throttle input.
    /// </summary>
    private void UpdateFriction(Rigidbody2D segment, bool cancelSideways, bool isAccelerating) {
        if (cancelSideways) {
            Vector2 sidewaysVelocityCountermeasureForce = segment.mass * -GetLateralVelocity(segment) * segmentSidewaysVelocityCancelPower;
            segment.AddForceAtPosition(sidewaysVelocityCountermeasureForce, segment.worldCenterOfMass);
        }

        if (!isAccelerating) {
            Vector2 forwardVelocityCountermeasureForce = segment.mass * -GetForwardVelocity(segment) * brakeForceMultiplier;
            segment.AddForceAtPosition(forwardVelocityCountermeasureForce, segment.worldCenterOfMass);
        }

    }

    /// <summary>
    /// This object needs an AudioSource; the particles are moved to the sailor and emitted before
    /// Eaten is called.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other) {
        SailorController sailorController = other.gameObject.GetComponent<SailorController>();

        if (sailorController == null) {
            return;
        }

        particlesSailorBlood.transform.position = sailorController.transform.position;
        particlesSailorBlood.Emit(35);

        sailorController.Eaten(this);
        GetComponent<AudioSource>().PlayOneShot(sailorController.soundEaten);
    }

    /// <summary>
    /// Editor callback on inspector changes. GetComponentsInChildren includes this object's own
    /// body, so the head gets segmentMass in the loop and headMass after it; the loop variable
    /// shadows the field. Sizes, colours and count are not reapplied here.
    /// </summary>
    private void OnValidate () {
        Rigidbody2D[] allBodies = GetComponentsInChildren<Rigidbody2D>();
        foreach (Rigidbody2D body in allBodies) {
            body.mass = segmentMass;
            body.drag = segmentLinearDrag;
            body.angularDrag = segmentAngularDrag;
        }

        if (body == null) {
            body = GetComponent<Rigidbody2D>();
        }
        body.mass = headMass;
    }
}

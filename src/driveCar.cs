/*
 * Drives a car from the W, A, S and D keys. Update builds up a shared Speed from throttle, brake
 * and coasting, and spins all four wheel transforms by it. FixedUpdate yaws the body and steps the
 * Rigidbody by Speed. Collision callbacks zero positive Speed when touching objects without a
 * rigidbody on layer 8.
 */
using UnityEngine;

public class driveCar : MonoBehaviour {
	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;
	public Transform ST;
	public float MaxSpeed = 0.2f;
	public float Multiplier = 0.1f;
	public float Speed;
	public float Turn;
	private bool Moving;
	private bool Turning;
	private bool SteeringTurning;
	private Quaternion SteeringLeft;
	private Quaternion SteeringRight;
	private Quaternion StartAngle;

	// Use this for initialization
	public virtual void Start () {
		StartAngle = ST.localRotation;
		SteeringLeft = ST.localRotation;
		SteeringRight = ST.localRotation;
		SteeringRight.y -= 180;
		SteeringLeft.y += 180;
	}

	// Update is called once per frame
	public virtual void Update () {
		Moving = false;
		if(Input.GetKey("w")) {
			Speed += Multiplier * Time.deltaTime;
			Moving = true;
		}
		
		// Reverse input lowers Speed at half the throttle rate, plus twice that rate while still
		// moving forward, so braking outpaces reversing.
		if(Input.GetKey("s")) {
			Speed -= Multiplier/2 * Time.deltaTime;
			if(Speed > 0)
				Speed -= Multiplier * 2 * Time.deltaTime;
			Moving = true;
		}
		
		// Clamps only while a key is held: forward to MaxSpeed and reverse to half of it, so a
		// MaxSpeed of 0.2 caps reverse at -0.1.
		if(Moving) {
			if(Speed > MaxSpeed)
				Speed = MaxSpeed;
			if(Speed < -MaxSpeed/2)
				Speed = -MaxSpeed/2;
		}
		else {
			if(Speed > 0)
				Speed -= Multiplier * Time.deltaTime;
			if(Speed < 0)
				Speed += Multiplier * Time.deltaTime;
			// Leftovers within one coasting step of zero are snapped to rest.
			if(Speed > -Multiplier * Time.deltaTime && Speed < Multiplier * Time.deltaTime)
				Speed = 0;
		}
		
		FL.Rotate(0, -Speed * 100, 0);
		FR.Rotate(0, -Speed * 100, 0);
		RL.Rotate(0, -Speed * 100, 0);
		RR.Rotate(0, -Speed * 100, 0);
	}
	public virtual void FixedUpdate() {
		
		Turning = false;
		Vector3 frontLeftAngles = FL.localEulerAngles;
		frontLeftAngles.y = 180;
		FL.localEulerAngles = frontLeftAngles;
		Vector3 frontRightAngles = FR.localEulerAngles;
		frontRightAngles.y = 180;
		FR.localEulerAngles = frontRightAngles;
		if(Input.GetKey("a")) {
			Turning = true;
			// Forward turning scales with Speed, reversing flips the direction, and standing still
			// turns one degree per step.
			if(Speed > 0)
				transform.Rotate(0, -5 * Speed, 0);
			else if(Speed < 0)
				transform.Rotate(0, 1, 0);
			else
				transform.Rotate(0, -1, 0);
		}
		else if(Input.GetKey("d")) {
			Turning = true;
			if(Speed > 0)
				transform.Rotate(0, 5 * Speed, 0);
			else if(Speed < 0)
				transform.Rotate(0, -1, 0);
			else
				transform.Rotate(0, 1, 0);
		}
		
		// Speed is subtracted, so positive Speed moves the body against transform.forward.
		GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position - transform.forward * Speed);
	}
	public virtual void OnCollisionEnter(Collision collision) {
		if(collision.rigidbody == null)
			if(collision.gameObject.layer == 8)
				if(Speed > 0)
					Speed = 0;
	}
	public virtual void OnCollisionStay(Collision collision) {
		if(collision.rigidbody == null)
			if(collision.gameObject.layer == 8)
				if(Speed > 0)
					Speed = 0;
	}
}

/*
 * Simulates the engine's frame loop for one car. Each Frame call sets the held keys, runs the
 * car's Update and FixedUpdate, then the camera's FixedUpdate, and last reports contact with a
 * wall at z = -2 by comparing positions. Main reads one line of keys per frame from standard
 * input.
 */
using UnityEngine;

// Plays the engine's part: builds the car, its camera and a wall, and runs frames.
public class Scene {
	public GameObject car = new(), camera = new(), wall = new() { layer = 8 };
	public driveCar drive;
	public SmoothFollow2D follow;
	bool touching;

	public Scene() {
		drive = car.AddComponent<driveCar>();
		car.AddComponent<Rigidbody>();
		drive.FL = new();
		drive.FR = new();
		drive.RL = new();
		drive.RR = new();
		drive.ST = new();
		follow = camera.AddComponent<SmoothFollow2D>();
		follow.target = car.transform;
		wall.transform.position.z = -2;
		drive.Start();
	}

	public void Frame(string keys) {
		Input.held = keys;
		drive.Update();
		drive.FixedUpdate();
		follow.FixedUpdate();
		var contact = new Collision { gameObject = wall };
		// Reaching or passing the wall's z fires OnCollisionEnter once, then OnCollisionStay on
		// each later frame until the car is in front of the wall again.
		if(car.transform.position.z > wall.transform.position.z)
			touching = false;
		else if(touching)
			drive.OnCollisionStay(contact);
		else {
			touching = true;
			drive.OnCollisionEnter(contact);
		}
	}

	public static void Main() {
		var scene = new Scene();
		for(string keys; (keys = Console.ReadLine()) != null;) {
			scene.Frame(keys);
			var car = scene.car.transform;
			Console.WriteLine($"speed {scene.drive.Speed:F3} car {car.position} heading {car.localEulerAngles.y:F1} camera {scene.camera.transform.position}");
		}
	}
}

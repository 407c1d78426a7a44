/*
 * Each test drives a fresh Scene, because xUnit builds a new Tests instance for each case. The
 * tests check speeds, positions and angles after fixed key sequences, and Run repeats one key
 * string for a given number of frames.
 */
using Xunit;

public class Tests {
	Scene scene = new();

	void Run(string keys, int frames) {
		for(int i = 0; i < frames; i++)
			scene.Frame(keys);
	}

	[Fact]
	public void Drive() {
		// The Wall cases show that a layer 0 wall does not stop the car, so this test can drive on
		// past z = -2.
		scene.wall.layer = 0;
		scene.Frame("w");
		Assert.Equal(-0.002f, scene.car.transform.position.z, 6);
		Assert.Equal(359.8f, scene.drive.RR.localEulerAngles.y, 3);
		Run("w", 101);
		Assert.Equal(0.2f, scene.drive.Speed);
		scene.Frame("s");
		Assert.Equal(0.195f, scene.drive.Speed, 6);
		Run("s", 200);
		Assert.Equal(-0.1f, scene.drive.Speed);
	}

	[Fact]
	public void Coast() {
		Run("w", 10);
		Run("", 10);
		var z = scene.car.transform.position.z;
		scene.Frame("");
		Assert.Equal(0, scene.drive.Speed);
		Assert.Equal(z, scene.car.transform.position.z);
	}

	[Theory]
	[InlineData(0, "a", 359)]
	[InlineData(0, "d", 1)]
	[InlineData(0.2f, "wa", 359)]
	[InlineData(0.2f, "wd", 1)]
	[InlineData(-0.1f, "sa", 1)]
	[InlineData(-0.1f, "sd", 359)]
	public void Steer(float speed, string keys, float yaw) {
		scene.drive.Speed = speed;
		scene.Frame(keys);
		Assert.Equal(yaw, scene.car.transform.localEulerAngles.y, 3);
		Assert.Equal(180, scene.drive.FL.localEulerAngles.y, 3);
	}

	[Theory]
	[InlineData(8, false, 0)]
	[InlineData(0, false, 0.12f)]
	[InlineData(8, true, 0.12f)]
	public void Wall(int layer, bool rigidbody, float speed) {
		// The expected speeds say that only a layer 8 wall with no Rigidbody stops the car.
		scene.wall.layer = layer;
		if(rigidbody)
			scene.wall.AddComponent<UnityEngine.Rigidbody>();
		Run("w", 60);
		Assert.Equal(speed, scene.drive.Speed, 4);
		Run("s", 30);
		// After 30 frames of s, the car should be in front of the wall at z = -2 only when it was
		// stopped.
		Assert.Equal(speed == 0, scene.car.transform.position.z > -2);
	}

	[Fact]
	public void Follow() {
		var camera = scene.camera.transform;
		scene.Frame("");
		Assert.Equal(0.3f, camera.position.y, 5);
		Assert.Equal(-0.1564f, camera.forward.y, 4);
		scene.follow.smoothRotation = false;
		scene.Frame("");
		Assert.Equal(-0.7071f, camera.forward.y, 4);
	}
}

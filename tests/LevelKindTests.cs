/*
 * Drives each gameplay level through the test Engine and checks what its scripts switch on and
 * off: truck parking with a passenger, plane rings, two fire levels, and a helicopter with its
 * garage. Every test loads a scene by index through Program, then moves objects or feeds input. It
 * advances whole frames with Engine.Step and reads component fields and active flags. The
 * inherited Run constructor resets the engine and the static fields the scripts share, which these
 * tests rely on.
 */
using UnityEngine;
using Xunit;

public class LevelKindTests : Run {
	/// <summary>
	/// Looked up afresh on each call, so it returns whatever object named Truck the current scene
	/// holds.
	/// </summary>
	static GameObject Truck() {
		return GameObject.Find("Truck");
	}

	[Fact]
	public void ParkingHandsThePassengerOverAtTheFirstBayAndFinishesAtTheSecond() {
		Program.Load(1);
		Comleete parking = Truck().GetComponent<Comleete>();
		// z 20 is the first bay. After 33 frames the marker still shows and the scene camera is
		// off, so the handover happens on the very next frame.
		Truck().transform.position = new Vector3(0, 0, 20);
		Engine.Step(33);
		Assert.True(parking.Point.activeSelf);
		Assert.False(parking.cam.activeSelf);
		Engine.Step();
		Assert.True(parking.cam.activeSelf);
		Assert.False(parking.rcccam.activeSelf);
		// During the handover the truck's rigidbody is kinematic, the passenger's walking script
		// is enabled and the car marker is hidden.
		Assert.True(Truck().GetComponent<Rigidbody>().isKinematic);
		Assert.True(parking.Passenger.GetComponent<PassengerMove>().enabled);
		Assert.False(parking.CarPoint.activeSelf);
		// z 60 is the second bay. 34 frames bring up the completion point, and 39 more open the
		// complete panel, which also saves 1 under opl.
		Truck().transform.position = new Vector3(0, 0, 60);
		Engine.Step(34);
		Assert.True(parking.PointCom.activeSelf);
		Engine.Step(39);
		Assert.True(Program.states.complete.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("opl"));
	}

	[Fact]
	public void AParkingGaugeEmptiesAsSoonAsEitherRayLosesSight() {
		Program.Load(1);
		Comleete parking = Truck().GetComponent<Comleete>();
		Truck().transform.position = new Vector3(0, 0, 60);
		Engine.Step(20);
		// After 20 frames parked at the second bay, the yellow gauge is only part full, between
		// 0.5 and 0.7.
		Assert.InRange(parking.ComYellow.fillAmount, 0.5f, 0.7f);
		// Another car pulls in between the truck's front and its marker.
		GameObject car = new GameObject("Car");
		car.transform.position = new Vector3(0, 0, 61.5f);
		// A bare collider at z 61.5 sits just ahead of the truck. One frame later the gauge is
		// already 0 and the completion point is hidden, so there is no gradual drain.
		car.AddComponent<Collider>();
		Engine.Step();
		Assert.Equal(0, parking.ComYellow.fillAmount);
		Assert.False(parking.PointCom.activeSelf);
	}

	[Fact]
	public void DrivingIntoTheFailedTriggerFailsTheParkingLevel() {
		Program.Load(1);
		// x 20, z 40 lies in the failure trigger. The 40 frames cover the delay before the failed
		// panel appears.
		Truck().transform.position = new Vector3(20, 0, 40);
		Engine.Step(40);
		Assert.True(Program.states.failed.activeSelf);
	}

	[Fact]
	public void ThePassengerWalksToTheTruckAndBoards() {
		Program.Load(1);
		Comleete parking = Truck().GetComponent<Comleete>();
		GameObject passenger = parking.Passenger;
		Truck().transform.position = new Vector3(0, 0, 20);
		Engine.Step(34);
		// After the handover frames, 30 more leave the passenger near x 5 with an animator
		// controller assigned.
		Engine.Step(30);
		Assert.InRange(passenger.transform.position.x, 4.9f, 5.1f);
		Assert.NotNull(passenger.GetComponent<Animator>().runtimeAnimatorController);
		// Within 120 further frames the passenger boards. It disappears, the bay marker hides, the
		// driving camera returns and the rigidbody is no longer kinematic.
		Engine.Step(120);
		Assert.False(passenger.activeSelf);
		Assert.False(parking.Point.activeSelf);
		Assert.True(parking.rcccam.activeSelf);
		Assert.False(parking.cam.activeSelf);
		Assert.False(Truck().GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void ThePlaneCompletesOnTheThirdRingAndShowsTheJumpPointThreeSecondsLater() {
		Program.Load(2);
		GameObject plane = GameObject.Find("Plane");
		DestinationDestroy flight = plane.GetComponent<DestinationDestroy>();
		// Holding P for 150 frames passes two rings, with i at 2 and gravity off. The third ring
		// is passed within the next 30 frames, which destroys the ring object and swaps the
		// cameras.
		Engine.Hold(KeyCode.P);
		Engine.Step(150);
		Assert.False(plane.GetComponent<Rigidbody>().useGravity);
		Assert.Equal(2, flight.i);
		Assert.False(flight.CompletePoint.activeSelf);
		Engine.Step(30);
		Assert.Null(GameObject.Find("PlaneCircle"));
		Assert.True(flight.CompletePoint.activeSelf && flight.RollingCam.activeSelf && flight.j2.activeSelf);
		Assert.False(flight.PlaneCam1.activeSelf || flight.PlaneCam2.activeSelf || flight.cam.activeSelf || flight.j1.activeSelf);
		// After P is released, gravity returns within 170 frames. The jump point appears only
		// within the following 20.
		Engine.Release(KeyCode.P);
		Engine.Step(170);
		Assert.True(plane.GetComponent<Rigidbody>().useGravity);
		Assert.False(flight.JumpPoint.activeSelf);
		Engine.Step(20);
		Assert.True(flight.JumpPoint.activeSelf);
		Assert.False(flight.RollingCam.activeSelf);
	}

	[Fact]
	public void TouchingTheWaterFailsThePlaneLevel() {
		Program.Load(2);
		// y -4 puts the plane in the water.
		GameObject.Find("Plane").transform.position = new Vector3(0, -4, 0);
		Engine.Step(40);
		Assert.True(Program.states.failed.activeSelf);
	}

	[Fact]
	public void CamchangeEasesAQuarterTurnAndCamScriptOrbitsItsTarget() {
		Program.Load(2);
		Transform cam = GameObject.Find("PlaneCam1").transform;
		// changecam starts an eased quarter turn. After 14 frames the forward x is partway,
		// between 0.5 and 0.9, and after 300 more it has settled at 1, facing +x.
		cam.GetComponent<Camchange>().changecam();
		Engine.Step(14);
		Assert.InRange(cam.TransformDirection(Vector3.forward).x, 0.5f, 0.9f);
		Engine.Step(300);
		Assert.InRange(cam.TransformDirection(Vector3.forward).x, 0.999f, 1.001f);
		GameObject rolling = GameObject.Find("Plane").GetComponent<DestinationDestroy>().RollingCam;
		Vector3 plane = GameObject.Find("Plane").transform.position;
		Vector3 start = rolling.transform.position;
		// Once active, the rolling camera moves 5 to 35 units in 60 frames. Its distance to the
		// plane stays within 0.01 of the start, so it orbits.
		rolling.SetActive(true);
		Engine.Step(60);
		Assert.InRange((rolling.transform.position - start).magnitude, 5, 35);
		Assert.InRange((rolling.transform.position - plane).magnitude, (start - plane).magnitude - 0.01f, (start - plane).magnitude + 0.01f);
	}

	[Fact]
	public void SprayingFireOnePutsItOutAndFinishesTheLevel() {
		Program.Load(3);
		GameObject fire = GameObject.Find("Fire");
		EllipsoidParticleEmitter flame = fire.GetComponent<EllipsoidParticleEmitter>();
		ParticleSystem[] systems = fire.transform.GetComponentsInChildren<ParticleSystem>();
		// Both child particle systems start with size 2, speed 10 and lifetime 7.5.
		Assert.Equal(2, systems.Length);
		foreach (ParticleSystem system in systems)
			Assert.Equal(new[] { 2f, 10f, 7.5f }, new[] { system.startSize, system.startSpeed, system.startLifetime });
		Engine.Step(10);
		Assert.Equal(0, Particalcollission.i);
		// With spray on, the flame's minimum size is 7 after 301 frames and its maximum size is 0
		// after 701 more. The hit counter ends at 0 or 1, and 39 frames later the complete panel
		// shows over a partly faded panel.
		Program.Spray(true);
		Engine.Step(301);
		Assert.Equal(7, flame.minSize);
		Engine.Step(701);
		Assert.Equal(0, flame.maxSize);
		Assert.InRange(Particalcollission.i, 0, 1);
		Engine.Step(39);
		Assert.True(Program.states.complete.activeSelf);
		Assert.InRange(GameObject.Find("FadePanel").GetComponent<UIPanel>().alpha, 0.6f, 0.7f);
	}

	[Fact]
	public void FireTwoFinishesOnlyOnceBothFiresAreOut() {
		Program.Load(4);
		FireL2 level = GameObject.Find("Fires").GetComponent<FireL2>();
		// Spraying from the start position puts out only the first core. Completion waits until
		// the truck moves to x 20 and the second core goes out.
		Program.Spray(true);
		Engine.Step(550);
		Assert.False(level.InnerCore1.activeSelf);
		Assert.True(level.InnerCore2.activeSelf);
		Assert.False(Program.states.complete.activeSelf);
		Truck().transform.position = new Vector3(20, 0, 0);
		Engine.Step(502);
		Assert.False(level.InnerCore2.activeSelf);
		Engine.Step(39);
		Assert.True(Program.states.complete.activeSelf);
	}

	[Fact]
	public void TheHelicopterReachesThePointThenCrashesIntoTheGround() {
		Program.Load(5);
		// The tap at (8, 0) is the garage's Go, which starts the flight so Heli exists.
		Engine.Tap(8, 0);
		Engine.Step();
		GameObject heli = GameObject.Find("Heli");
		HeliDestroy crash = heli.GetComponent<HeliDestroy>();
		// Reaching (0, 10, 20) hides the point and shows the text in one frame. Dropping to y -4
		// then swaps child body for child 2 and fails the level.
		heli.transform.position = new Vector3(0, 10, 20);
		Engine.Step();
		Assert.False(crash.point.activeSelf);
		Assert.True(crash.txt.activeSelf);
		heli.transform.position = new Vector3(0, -4, 20);
		Engine.Step(40);
		Assert.True(crash.obj.transform.FindChild("2").gameObject.activeSelf);
		Assert.False(crash.obj.transform.FindChild("body").gameObject.activeSelf);
		Assert.True(Program.states.failed.activeSelf);
	}

	[Fact]
	public void TheGarageRepaintsTheHelicopterAndGoStartsTheFlight() {
		Program.Load(5);
		rend garage = GameObject.Find("Garage").GetComponent<rend>();
		Engine.Step(88);
		Assert.InRange(GameObject.Find("HintSprite").GetComponent<UISprite>().color.a, 0.48f, 0.52f);
		Color[] painted = { Color.white, Color.yellow, Color.blue, Color.green };
		Engine.Tap(2, 0);
		Engine.Step();
		// A tap at x 2*i paints both reng and reng3 with painted[i]: x 0 white, 2 yellow, 4 blue,
		// 6 green.
		for (int i = 0; i < painted.Length; i++) {
			Engine.Tap(2 * i, 0);
			Engine.Step();
			Assert.Equal(painted[i], garage.reng.material.color);
			Assert.Equal(painted[i], garage.reng3.material.color);
		}
		// T sets reng gray and reng2 green, and Y then sets reng blue.
		Engine.Press(KeyCode.T);
		Engine.Step();
		Assert.Equal(Color.gray, garage.reng.material.color);
		Assert.Equal(Color.green, garage.reng2.material.color);
		Engine.Press(KeyCode.Y);
		Engine.Step();
		Assert.Equal(Color.blue, garage.reng.material.color);
		// Go switches the garage objects for the gameplay ones at once. Controls come back only a
		// frame later, and 13 frames after that the fade sprite is about half transparent.
		Engine.Tap(8, 0);
		Engine.Step();
		Assert.False(garage.BgGrage.activeSelf || garage.GarageHeli.activeSelf || garage.Controls.activeSelf);
		Assert.True(garage.UIGamePlay.activeSelf && garage.UiRoot.activeSelf && garage.PlayerHeli.activeSelf);
		Engine.Step();
		Assert.True(garage.Controls.activeSelf);
		Engine.Step(13);
		Assert.InRange(GameObject.Find("FadeSprite").GetComponent<SpriteRenderer>().color.a, 0.45f, 0.55f);
	}
}

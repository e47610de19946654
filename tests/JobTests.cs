/*
 * Unit tests that build small scenes in the stub engine, play them with Scene.Frame and check the
 * positions, angles, hit points and lifetimes the job scripts are expected to produce. The
 * constructor resets the static scene, clock, keys and axes, because xUnit makes a new instance
 * for each test and the stub's state is shared. At places an object named thing at (x, y, 0), and
 * Play runs whole frames, so Start runs before the first Update. The expected numbers assume the
 * stub's fixed frame of 0.02 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests {
	public JobTests() {
		Scene.objects.Clear();
		Time.time = 0;
		Input.keys.Clear();
		Input.axes.Clear();
	}

	static GameObject At(float x, float y = 0, bool active = true) {
		var o = new GameObject("thing") { active = active };
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static void Play(int frames) {
		for (int i = 0; i < frames; i++) Scene.Frame();
	}

	/// <summary>
	/// Columns: which script is used, the input sign (positive holds left, negative holds right,
	/// and the value is also written to the Horizontal axis), the starting z tilt, and the z tilt
	/// expected after one frame.
	/// </summary>
	[Theory]
	[InlineData(false, 1, 0, 6)]
	[InlineData(false, -1, 0, 354)]
	[InlineData(false, 0, 40, 30)]
	[InlineData(false, 0, 325, 333)]
	[InlineData(false, 0, 20, 17)]
	[InlineData(false, 0, 340, 343)]
	[InlineData(true, 1, 0, 354)]
	[InlineData(true, 0, 40, 30)]
	[InlineData(true, 0, 325, 332)]
	[InlineData(true, 0, 20, 18)]
	[InlineData(true, 0, 340, 342)]
	public void InputTiltsTheShipWithin330To30AndItSpringsBack(bool withAxis, float input, float tilt, float after) {
		var ship = At(0);
		if (withAxis) ship.AddComponent<RotateWithInput>(); else ship.AddComponent<rotate>();
		// The getter reads angles back in the range 0 to 360, so a tilt of -6 is expected as 354.
		ship.transform.eulerAngles = new Vector3(0, 0, tilt);
		if (input != 0) Input.keys.Add(input > 0 ? "left" : "right");
		Input.axes["Horizontal"] = input;
		Play(1);
		Assert.Equal(after, ship.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void ShipFliesInItsOwnAxesAtHeight53() {
		var ship = At(0, 10);
		ship.transform.eulerAngles = new Vector3(0, 90, 0);
		ship.AddComponent<Rigidbody>();
		ship.AddComponent<behavior>().ship = ship.transform;
		Input.axes["Horizontal"] = 0.5f;
		Play(1);
		var p = ship.transform.position;
		// Yaw 90 maps local forward to world +x; x and z are rounded because the sine and cosine
		// turns leave small float residue.
		Assert.Equal((0.4, 53, -0.5), (System.Math.Round(p.x, 3), p.y, System.Math.Round(p.z, 3)));
		Assert.True(ship.rigidbody.freezeRotation);
	}

	[Fact]
	public void StarFieldIsLaidOnceAndEvenly() {
		var spawner = At(0).AddComponent<StarFieldSpawner>();
		spawner.stars = At(0, 0, false);
		Play(2);
		spawner.Start();
		// Skip(2) passes over the spawner's object and the star template, which were created
		// first.
		var stars = Scene.objects.Skip(2).Select(o => (o.transform.position.x, o.transform.position.z));
		// The expected stars are 21 at z = 1120, with x running from -265 to -265 + 26.5 * 20 =
		// 265. Calling Start by hand after two frames must not add more.
		Assert.Equal(Enumerable.Range(0, 21).Select(i => (-265 + 26.5f * i, 1120f)), stars.Order());
	}

	[Theory]
	[InlineData(true, 1, -50, 4)]
	[InlineData(false, 0, 200, 2)]
	public void TurretFiresAShotForwardThatIsGoneInTime(bool auto, float height, float speed, int seconds) {
		var bullet = At(0, 0, false);
		bullet.AddComponent<Rigidbody>();
		var gun = At(0);
		gun.transform.eulerAngles = new Vector3(0, 90, 0);
		if (auto) {
			var turret = gun.AddComponent<AutoTurret>();
			turret.stars = bullet;
			turret.turret = gun.transform;
			turret.target = At(-10, 5).transform;
			// A delay of 0 lets the auto turret fire during the first frame.
			turret.delayToFire = 0;
		} else {
			var turret = gun.AddComponent<MouseTurretFire>();
			turret.stars = bullet;
			turret.turret = gun.transform;
			Input.buttonsDown.Add(0);
		}
		Play(1);
		// Instantiated clones are appended to Scene.objects by the GameObject constructor, so the
		// shot is last.
		var shot = Scene.objects.Last();
		Assert.Equal(height, shot.transform.position.y);
		Assert.Equal(speed, shot.rigidbody.velocity.x, 3);
		// Each second is 50 frames of 0.02 s, plus 5 frames of margin; for 4 s that is 205 frames.
		Play(seconds * 50 + 5);
		Assert.DoesNotContain(shot, Scene.objects);
	}

	[Fact]
	public void TurretLooksAtItsTargetWithYawOnly() {
		var turret = At(0).AddComponent<TurretLookAt>();
		turret.target = At(-10, 10).transform;
		Play(1);
		// From the origin, the target at (-10, 10, 0) would give a full LookAt pitch of 315 and
		// yaw 270, so the expected pitch of 0 means only yaw is turned.
		Assert.Equal((0, 270), (turret.transform.eulerAngles.x, System.Math.Round(turret.transform.eulerAngles.y, 3)));
	}

	[Theory]
	[InlineData(90, 57.735f)]
	[InlineData(0, 5)]
	public void CrosshairGoesWhereTheMousePointsOnTheGroundElseStays(float cameraPitch, float x) {
		var view = At(0, 100);
		view.transform.eulerAngles = new Vector3(cameraPitch, 0, 0);
		Camera.mainCamera = view.AddComponent<Camera>();
		var crosshair = At(5);
		crosshair.AddComponent<MouseFollower>();
		Input.mousePosition = new Vector3(560, 240, 0);
		Play(1);
		Assert.Equal(x, crosshair.transform.position.x, 3);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, true)]
	[InlineData(false, false)]
	public void BulletDamagesWhatItTouchesAndIsGone(bool enflicter, bool handler) {
		var bullet = At(0);
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<SphereCollider>();
		if (enflicter) bullet.AddComponent<DamageEnflicter>(); else bullet.AddComponent<DamageOnContact>();
		// The two centres are 0.9 apart, which is less than the 0.5 + 0.5 default radii, so they
		// touch on the first frame.
		var thing = At(0.9f);
		thing.AddComponent<SphereCollider>();
		if (handler) thing.AddComponent<DamageHandler>().hitPoints = 150;
		Play(1);
		Assert.Equal(new[] { thing }, Scene.objects);
		// From 150, the expected 50 means one contact should deal 100 damage.
		Assert.Equal(handler ? 50 : null, thing.GetComponent<DamageHandler>()?.hitPoints);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void HitPointsBelow1DestroyTheObject(bool hitPointHandler) {
		var thing = At(0);
		if (hitPointHandler) thing.AddComponent<HitPointHandler>(); else thing.AddComponent<DamageHandler>();
		// SendMessage delivers the damage at once, without a frame. The asserts expect 9 damage to
		// leave the object in place and 1 more to remove it by the end of the next frame.
		thing.SendMessage("ApplyDamage", 9, 0);
		Play(1);
		Assert.Contains(thing, Scene.objects);
		thing.SendMessage("ApplyDamage", 1, 0);
		Play(1);
		Assert.Empty(Scene.objects);
	}

	[Fact]
	public void ProjectileExplodes5AboveWhatItHitsAndTheEmitterIsSwitchedOffOnStart() {
		var explosion = At(0, 0, false);
		explosion.AddComponent<ParticleEmitter>();
		explosion.AddComponent<EmitterDisabler>();
		var projectile = At(0);
		projectile.AddComponent<Rigidbody>();
		projectile.AddComponent<SphereCollider>();
		projectile.AddComponent<ExplodeOnCollision>().explosion = explosion;
		// This sphere is 0.5 from the projectile, inside their combined radius of 1, and the
		// expected blast height is 0.5 + 5 = 5.5.
		At(0, 0.5f).AddComponent<SphereCollider>();
		Play(1);
		var blast = Scene.objects.Last();
		Assert.DoesNotContain(projectile, Scene.objects);
		Assert.Equal(5.5f, blast.transform.position.y);
		Assert.True(blast.particleEmitter.emit);
		// The clone's components are new objects that Scene.Frame has not yet started, so the
		// blast's Start first runs on this frame.
		Play(1);
		Assert.False(blast.particleEmitter.emit);
		// After 157 frames in all, about 3.14 s, the blast is expected to be gone.
		Play(155);
		Assert.DoesNotContain(blast, Scene.objects);
	}
}

// Does the engine's part: builds the scene of shared/JOBS.md from the scripts and plays 300 frames of it.
using UnityEngine;

// Objects made with prefab set start inactive, and Scene.Frame skips inactive objects, so they are
// never started, updated or collided; they only serve as templates for Instantiate, whose clones
// start active.
GameObject Make(string name, float x = 0, float y = 0, float z = 0, bool prefab = false) {
	var o = new GameObject(name) { active = !prefab };
	o.transform.position = new Vector3(x, y, z);
	return o;
}

var ship = Make("ship", 0, 53);
ship.AddComponent<Rigidbody>();
ship.AddComponent<SphereCollider>().radius = 2;
ship.AddComponent<rotate>();
ship.AddComponent<behavior>().ship = ship.transform;
var shipHealth = ship.AddComponent<DamageHandler>();
shipHealth.hitPoints = 1000;

var view = Make("camera", 0, 200, 100);
// A pitch of 90 turns the camera's forward (0, 0, 1) into (0, -1, 0), so the camera at height 200
// looks straight down at the ground plane.
view.transform.eulerAngles = new Vector3(90, 0, 0);
// The stub keeps the main camera in a plain static field, so it has to be assigned by hand.
Camera.mainCamera = view.AddComponent<Camera>();
view.AddComponent<RotateWithInput>();
var crosshair = Make("crosshair");
crosshair.AddComponent<MouseFollower>();

var explosion = Make("explosion", prefab: true);
explosion.AddComponent<ParticleEmitter>();
explosion.AddComponent<EmitterDisabler>();
var bullet = Make("bullet", prefab: true);
bullet.AddComponent<Rigidbody>();
bullet.AddComponent<SphereCollider>().radius = 1.6f;
bullet.AddComponent<DamageEnflicter>();
bullet.AddComponent<ExplodeOnCollision>().explosion = explosion;
var gun = Make("gun", 50, 52, 100);
gun.AddComponent<TurretLookAt>().target = crosshair.transform;
var fire = gun.AddComponent<MouseTurretFire>();
fire.stars = bullet;
fire.turret = gun.transform;

var shot = Make("shot", prefab: true);
shot.AddComponent<Rigidbody>();
shot.AddComponent<SphereCollider>().radius = 0.3f;
shot.AddComponent<DamageOnContact>();
var enemy = Make("enemy", 0, 52, 100);
enemy.AddComponent<SphereCollider>();
var turret = enemy.AddComponent<AutoTurret>();
turret.stars = shot;
turret.turret = enemy.transform;
turret.target = ship.transform;
var enemyHealth = enemy.AddComponent<HitPointHandler>();
enemyHealth.hitPoints = 250;
// The star template is created inactive in the same expression that hands it to the spawner.
Make("star field").AddComponent<StarFieldSpawner>().stars = Make("star", prefab: true);

// Only active objects are counted, so the inactive templates named shot, bullet, explosion and
// star never add to the totals.
int Count(string name) => Scene.objects.Count(o => o.active && o.name == name);
// On the stub's 640 by 480 screen, a ray from (320, 400) leaves the camera with direction about
// (0, -1, 0.385) and meets the ground at about z = 177; from the centre (320, 240), used from
// frame 50, it meets the ground at z = 100, right under the camera.
Input.mousePosition = new Vector3(320, 400, 0);
for (int frame = 1; frame <= 300; frame++) {
	// Keys are rebuilt every frame: left is held on frames 1 to 40, right on frames 41 to 80, and
	// nothing after that.
	Input.keys.Clear();
	if (frame <= 40) Input.keys.Add("left");
	else if (frame <= 80) Input.keys.Add("right");
	// The Horizontal axis is 0.5 only on frames 201 to 240 and 0 on every other frame.
	Input.axes["Horizontal"] = frame > 200 && frame <= 240 ? 0.5f : 0;
	if (frame == 50) Input.mousePosition = new Vector3(320, 240, 0);
	// Mouse button 0 goes down on frames 60, 90 and 120; Scene.Frame clears buttonsDown at its
	// end, so each press lasts one frame.
	if (frame > 50 && frame <= 120 && frame % 30 == 0) Input.buttonsDown.Add(0);
	Scene.Frame();
	// A report is printed on every 25th frame, which gives 12 lines over 300 frames.
	if (frame % 25 > 0) continue;
	var p = ship.transform.position;
	var c = crosshair.transform.position;
	// The enemy shows as gone once Scene.Frame has removed it from Scene.objects after its destroy
	// time.
	Console.WriteLine($"frame {frame}: ship ({p.x:F1}, {p.y:F1}, {p.z:F1}) tilt {ship.transform.eulerAngles.z:F0}, hp {shipHealth.hitPoints}, enemy hp {(Scene.objects.Contains(enemy) ? enemyHealth.hitPoints : "gone")}, shots {Count("shot")}, bullets {Count("bullet")}, explosions {Count("explosion")}, stars {Count("star")}, crosshair ({c.x:F1}, {c.z:F1})");
}

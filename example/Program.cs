// The Unity player's part: builds the level's scene, links the scripts' fields to the objects of the
// same name as a scene file would, clicks and plays 160 s, printing each change.
using System;
using System.Drawing;
using System.Linq;
using UnityEngine;

// args[0] sets the level index, args[1] picks LevelStart when it is "1" and LevelStart2 otherwise,
// and each later argument is an "x,y" click for one frame.
Application.loadedLevel = int.Parse (args[0]);
foreach (var name in new[] { "MD", "Loading", "moveControl", "policeDog", "policecar", "failed" })
	new GameObject (name);
// The collider covers x 300 to 500 and y 260 to 340, so a click at 400,300 hits it.
new GameObject ("LSB") { activeSelf = true }.AddComponent<BoxCollider> ().rect = new RectangleF (300, 260, 200, 80);
new GameObject ("pause") { tag = "pause", activeSelf = true }.AddComponent<BoxCollider> ().enabled = false;
new GameObject ("enemy") { tag = "enemy", activeSelf = true }.AddComponent<CharterScript1> ().enabled = false;
GameObject.all.Find (o => o.name == "policecar").AddComponent<CharterScript> ();
var camera = new GameObject ("camera") { tag = "MainCamera", activeSelf = true };
camera.AddComponent<Camera> ();
camera.AddComponent<GameDialogs> ();
camera.AddComponent<TimeController> ().enabled = false;
var follow = camera.AddComponent<CameraFollow> ();
if (args[1] == "1")
	camera.AddComponent<LevelStart> ();
else
	camera.AddComponent<LevelStart2> ();
// Each public field called cam gets the camera's Camera; every other field gets the first object
// with its name, or null when there is none, as with target.
foreach (var script in camera.components)
	foreach (var field in script.GetType ().GetFields ())
		field.SetValue (script, field.Name == "cam" ? camera.GetComponent<Camera> () : GameObject.all.Find (o => o.name == field.Name));

var last = "";
// Each frame adds 0.1 s times timeScale, so 1600 frames give 160 s only while timeScale stays 1.
for (var frame = 0; frame < 1600; frame++) {
	// Frame k clicks at args[k + 2]. Engine.Frame clears the click, so it lasts that one frame.
	if (frame + 2 < args.Length) {
		var point = args[frame + 2].Split (',').Select (float.Parse).ToArray ();
		Input.mousePosition = new PointF (point[0], point[1]);
		Input.click = true;
	}
	Engine.Frame (0.1);
	var state = string.Join (" ", GameObject.all.Where (o => o.activeSelf).Select (o => o.name + string.Concat (o.components.Where (c => c.enabled).Select (c => ":" + c.GetType ().Name))));
	state += " target=" + follow.target?.name + " timeScale=" + Time.timeScale;
	// Only changed states are printed, each with the time, such as "LSB:BoxCollider".
	if (state != last)
		Console.WriteLine ($"{Time.time:0.0} {last = state}");
}

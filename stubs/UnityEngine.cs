// A plain stand-in for the Unity engine: what src/ calls, and the player loop that example/ drives.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Ray (PointF point);
public record struct RaycastHit (BoxCollider collider);
public record WaitForSeconds (float seconds);
public static class Time { public static float timeScale = 1; public static double time; }
public static class Application { public static int loadedLevel; }
public static class Input {
	public static PointF mousePosition;
	public static bool click;
	public static bool GetMouseButtonDown (int button) => button == 0 && click;
}

public class GameObject {
	public static List<GameObject> all = new ();
	public string name, tag;
	public bool activeSelf;
	public List<Component> components = new ();
	public GameObject (string name) { this.name = name; all.Add (this); }
	public GameObject gameObject => this;
	public void SetActive (bool value) => activeSelf = value;
	public T AddComponent<T> () where T : Component, new () { components.Add (new T { gameObject = this }); return (T) components[^1]; }
	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	public static IEnumerable<Component> enabledComponents => all.Where (o => o.activeSelf).SelectMany (o => o.components).Where (c => c.enabled);
	/// <summary>
	/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag (string tag) => all.Find (o => o.activeSelf && o.tag == tag);
	/// <summary>
	/// This calls only this object's components; Unity also calls the same method on each parent.
	/// </summary>
	public void SendMessageUpwards (string method) => components.ForEach (c => c.Call (method));
}

public class Component {
	public GameObject gameObject { get; set; }
	public bool enabled { get; set; } = true;
	internal object Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
}
public class BoxCollider : Component { public RectangleF rect; }
public class Camera : Component { public Ray ScreenPointToRay (PointF point) => new (point); }
public static class Physics {
	/// <summary>
	/// Returns the first enabled collider whose rectangle holds the screen point, not the nearest
	/// hit along a 3D ray as Unity does.
	/// </summary>
	public static bool Raycast (Ray ray, out RaycastHit hit) => (hit = new (GameObject.enabledComponents.OfType<BoxCollider> ().FirstOrDefault (c => c.rect.Contains (ray.point)))).collider != null;
}

public class MonoBehaviour : Component {
	internal Dictionary<IEnumerator, double> routines = new ();
	public void StartCoroutine (string method) => Resume ((IEnumerator) Call (method));
	internal void Resume (IEnumerator routine) {
		if (routine.MoveNext ())
			routines[routine] = Time.time + ((WaitForSeconds) routine.Current).seconds;
		else
			routines.Remove (routine);
	}
}

public static class Engine {
	static HashSet<MonoBehaviour> started = new ();
	public static void Frame (double seconds) {
		Time.time += seconds * Time.timeScale;
		foreach (var behaviour in GameObject.enabledComponents.OfType<MonoBehaviour> ().ToList ()) {
			if (started.Add (behaviour))
				behaviour.Call ("Start");
			behaviour.Call ("Update");
			foreach (var routine in behaviour.routines.Keys.Where (r => behaviour.routines[r] <= Time.time).ToList ())
				behaviour.Resume (routine);
		}
		Input.click = false;
	}
}

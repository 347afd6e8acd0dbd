// Stand-in for the Unity engine, not the engine: only the UnityEngine members that the game's
// scripts call, and the few a host needs to build a scene and run frames (Engine, Input.Press and
// Input.Release). Nothing is drawn or heard: what a player would see or hear is written to the
// console. The camera looks along +Z, one screen unit to one world unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x; this.y = y; this.z = z;
	}

	public override string ToString () {
		return "(" + x + ", " + y + ", " + z + ")";
	}
}

public class Object {
	public string name;

	public static Object Instantiate (Object original) {
		GameObject o = (GameObject) original;
		GameObject copy = new GameObject(o.name + "(Clone)");
		copy.tag = o.tag;
		copy.transform.position = o.transform.position;
		foreach (Component c in o.components.Skip(1))
			copy.Add((Component) c.MemberwiseClone());
		Console.WriteLine("instantiated: " + copy.name);
		return copy;
	}
}

public class AudioClip : Object { }
public class AnimationClip : Object { }
public class Texture : Object { }

public class GameObject : Object {
	public string tag = "Untagged";
	public Transform transform;
	internal List<Component> components = new List<Component>();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public T AddComponent<T> () where T : Component, new() {
		return (T) Add(new T());
	}

	internal Component Add (Component component) {
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public Renderer renderer { get { return components.OfType<Renderer>().FirstOrDefault(); } }
	public AudioSource audio { get { return components.OfType<AudioSource>().FirstOrDefault(); } }
	public Animation animation { get { return components.OfType<Animation>().FirstOrDefault(); } }
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }
	public string tag { get { return gameObject.tag; } }
	public Renderer renderer { get { return gameObject.renderer; } }
	public AudioSource audio { get { return gameObject.audio; } }
	public Animation animation { get { return gameObject.animation; } }
}

public class Transform : Component {
	public Vector3 position;
	public Vector3 eulerAngles;

	public void Rotate (float x, float y, float z) {
		eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
	}
}

public class Renderer : Component {
	public bool enabled = true;
}

public class AudioSource : Component {
	public void PlayOneShot (AudioClip clip) {
		Console.WriteLine("sound: " + clip.name);
	}
}

public class Animation : Component {
	public AnimationClip clip;
	Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

	public void AddClip (AnimationClip clip, string newName) {
		clips[newName] = clip;
	}

	// Plays the default clip, as the engine does.
	public void Play () {
		if (clip != null) Console.WriteLine("animation: " + gameObject.name + " plays " + clip.name);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public class MonoBehaviour : Component {
	public static void print (object message) {
		Console.WriteLine(message);
	}

	public void StartCoroutine (IEnumerator routine) {
		Engine.Resume(this, routine);
	}
}

public static class Time {
	public static float deltaTime = 1 / 60f;
}

public static class Input {
	internal static bool down, up;

	public static Vector3 mousePosition { get; private set; }

	public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
	public static bool GetMouseButtonUp (int button) { return button == 0 && up; }

	// The host's mouse: each holds for the next frame only.
	public static void Press (Vector3 point) {
		mousePosition = point;
		down = true;
	}

	public static void Release () {
		up = true;
	}
}

public struct Ray {
	public Vector3 origin;
}

public struct RaycastHit {
	public Transform transform;
}

public class Camera {
	public static Camera main = new Camera();

	public Ray ScreenPointToRay (Vector3 point) {
		return new Ray { origin = point };
	}
}

public static class Physics {
	// Hits the nearest object, ahead of the ray, within half a unit of its line.
	public static bool Raycast (Ray ray, out RaycastHit hit) {
		hit = new RaycastHit();
		foreach (GameObject o in Engine.objects) {
			Vector3 p = o.transform.position;
			if (Math.Abs(p.x - ray.origin.x) <= 0.5f && Math.Abs(p.y - ray.origin.y) <= 0.5f && p.z >= ray.origin.z
				&& (hit.transform == null || p.z < hit.transform.position.z))
				hit.transform = o.transform;
		}
		return hit.transform != null;
	}
}

public static class Application {
	public static void LoadLevel (string name) {
		Action build;
		if (!Engine.scenes.TryGetValue(name, out build)) {
			Console.Error.WriteLine("error: no scene is registered as \"" + name + "\"; nothing loaded");
			return;
		}
		Engine.objects.Clear();
		Engine.routines.Clear();
		Engine.started.Clear();
		build();
		Console.WriteLine("level loaded: " + name);
	}
}

// The host's side of the engine: the current scene's objects, the scenes it can load by name, and
// the frame loop.
public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	internal static List<Tuple<MonoBehaviour, IEnumerator, float>> routines = new List<Tuple<MonoBehaviour, IEnumerator, float>>();
	internal static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static float time;

	// Runs a routine up to its next wait, and keeps it until that wait is over.
	internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext())
			routines.Add(Tuple.Create(owner, routine, time + ((WaitForSeconds) routine.Current).seconds));
	}

	public static void Frame () {
		time += Time.deltaTime;
		Call("Start", b => started.Add(b));
		Call("Update", b => started.Contains(b));
		foreach (var r in routines.ToArray())
			if (time >= r.Item3 && routines.Remove(r)) Resume(r.Item1, r.Item2);
		Input.down = Input.up = false;
	}

	// Calls the method, private ones too, on each behaviour of the scene that is picked.
	static void Call (string method, Func<MonoBehaviour, bool> pick) {
		foreach (GameObject o in objects.ToArray())
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
				if (objects.Contains(o) && pick(b))
					b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
	}
}

}

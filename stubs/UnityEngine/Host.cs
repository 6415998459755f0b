// Not the engine's scripting API: the running part of the Unity 4 engine stand-in (Scene), and the
// small host side (UnityEngine.Hosting.Engine) that an example or a test uses to play a scene built
// in code: frames, presses at screen points, touches, typed characters and a reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public object waiting;
			public float resumeAt;
			public int steppedIn;
			public Coroutine handle = new Coroutine();
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
		internal static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
		public static readonly List<Exception> errors = new List<Exception>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		static MethodInfo Find(Type type, string name, int arity)
		{
			string key = type.FullName + "." + name + "/" + arity;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
				found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
					m => m.Name == name && m.GetParameters().Length == arity);
			return methods[key] = found;
		}

		// Calls a message by name whatever its access, as the engine does; an error is reported and
		// play goes on.
		internal static object Send(Behaviour target, string name, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), name, args.Length);
			if (m == null) return null;
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		// A message whose method returns IEnumerator runs as a coroutine.
		internal static void Message(Behaviour target, string name, params object[] args)
		{
			IEnumerator routine = Send(target, name, args) as IEnumerator;
			if (routine != null && target is MonoBehaviour) Start((MonoBehaviour)target, routine, null);
		}

		internal static void Message(GameObject target, string name, params object[] args)
		{
			foreach (Component c in target.components.ToArray())
				if (c is MonoBehaviour && ((Behaviour)c).enabled) Message((Behaviour)c, name, args);
		}

		static void Report(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine r = new Routine { owner = owner, body = body, name = name };
			if (body == null) { r.handle.done = true; return r.handle; }
			routines.Add(r);
			Step(r);
			return r.handle;
		}

		// With no name, every coroutine of the owner stops.
		internal static void Stop(MonoBehaviour owner, string name)
		{
			foreach (Routine r in routines)
				if (r.owner == owner && (name == null || r.name == name)) r.handle.done = true;
		}

		static void Step(Routine r)
		{
			r.steppedIn = Time.frameCount;
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { r.handle.done = true; return; }
			r.waiting = r.body.Current;
			WaitForSeconds wait = r.waiting as WaitForSeconds;
			if (wait != null) r.resumeAt = Time.time + wait.seconds;
		}

		static bool Ready(Routine r)
		{
			if (r.steppedIn == Time.frameCount) return false;
			if (r.waiting is WaitForSeconds) return Time.time >= r.resumeAt;
			if (r.waiting is Coroutine) return ((Coroutine)r.waiting).done;
			return true;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}

		static void Triggers()
		{
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < objects.Count; i++)
				for (int j = i + 1; j < objects.Count; j++)
				{
					Collider a = objects[i].collider, b = objects[j].collider;
					if (a != null && b != null && a.enabled && b.enabled && (a.isTrigger || b.isTrigger) && Overlap(a, b))
						now.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			foreach (var pair in now)
				if (!touching.Contains(pair)) { Message(pair.Key.gameObject, "OnTriggerEnter", pair.Value); Message(pair.Value.gameObject, "OnTriggerEnter", pair.Key); }
			foreach (var pair in touching)
				if (!now.Contains(pair)) { Message(pair.Key.gameObject, "OnTriggerExit", pair.Value); Message(pair.Value.gameObject, "OnTriggerExit", pair.Key); }
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Each(string message)
		{
			foreach (Behaviour b in behaviours.ToArray())
				if (b is MonoBehaviour && b.enabled) Message(b, message);
		}

		internal static void Frame()
		{
			Time.frameCount++;
			Time.time += Time.deltaTime;
			foreach (Behaviour b in behaviours.ToArray())
				if (b is MonoBehaviour && b.enabled && started.Add(b)) Message(b, "Start");
			Each("FixedUpdate");
			Each("Update");
			Triggers();
			foreach (Routine r in routines.ToArray())
				if (!r.handle.done && Ready(r)) Step(r);
			routines.RemoveAll(r => r.handle.done);
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.inputString = "";
			Input.touches = new Touch[0];
		}

		internal static void Reset()
		{
			objects.Clear(); behaviours.Clear(); started.Clear(); routines.Clear(); touching.Clear(); errors.Clear();
			PlayerPrefs.values.Clear();
			GUI.drawn.Clear();
			GUI.color = Color.white;
			GUI.skin = new GUISkin();
			Time.time = 0f; Time.frameCount = 0; Time.deltaTime = 0.02f;
			Input.touches = new Touch[0]; Input.inputString = ""; Input.acceleration = Vector3.zero;
			Screen.width = 1024; Screen.height = 768;
			Application.loadedLevelName = "";
		}
	}
}

namespace UnityEngine.Hosting
{
	// The host's side: what the engine's player loop and the device would do, on call.
	public static class Engine
	{
		static GameObject pressed;

		public static List<Exception> errors { get { return Scene.errors; } }

		// Forgets objects, coroutines, time, input and saved preferences.
		public static void Reset() { pressed = null; Scene.Reset(); }

		public static void Frame() { Scene.Frame(); }
		public static void Frames(int count) { for (int i = 0; i < count; i++) Scene.Frame(); }

		// Runs frames until at least that many seconds of game time have passed.
		public static void Seconds(float seconds)
		{
			float end = Time.time + seconds - Time.deltaTime / 2f;
			while (Time.time < end) Scene.Frame();
		}

		// Where the main camera shows this point on screen.
		public static Vector2 ScreenPoint(GameObject target) { return Camera.main.WorldToScreenPoint(target.transform.position); }

		// A press at a screen point goes to the nearest object whose enabled collider lies under it.
		public static GameObject Press(Vector2 screenPoint)
		{
			RaycastHit hit;
			pressed = Physics.Raycast(Camera.main.ScreenPointToRay(screenPoint), out hit, float.MaxValue) ? hit.collider.gameObject : null;
			if (pressed != null) Scene.Message(pressed, "OnMouseDown");
			return pressed;
		}

		public static GameObject Press(GameObject target) { return Press(ScreenPoint(target)); }

		public static void Release()
		{
			if (pressed != null) Scene.Message(pressed, "OnMouseUp");
			pressed = null;
		}

		public static GameObject Click(GameObject target)
		{
			GameObject hit = Press(target);
			Release();
			return hit;
		}

		// Input for the coming frame.
		public static void Touch(params Touch[] touches) { Input.touches = touches; }
		public static void Type(string characters) { Input.inputString = characters; }
	}
}

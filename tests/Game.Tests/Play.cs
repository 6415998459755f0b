// Test helpers: build a scene's objects the way the editor would, and start each test from the
// engine stand-in's reset. The engine's state is static, so tests never run in parallel.
using System;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
	}

	// A visible object at (x, y), with a collider when it takes clicks or touches.
	protected static GameObject Obj(string name, float x = 0, float y = 0, bool collider = true)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<Renderer>();
		if (collider) o.AddComponent<Collider>();
		return o;
	}

	protected static TextMesh Text(string name)
	{
		GameObject o = Obj(name, 0, 0, false);
		return o.AddComponent<TextMesh>();
	}

	// A step flag: green is done or active, red is not yet.
	protected static GameObject Flag(Color color)
	{
		GameObject o = Obj("flag", 0, 0, false);
		o.renderer.material.color = color;
		return o;
	}

	protected static T Add<T>(GameObject o, Action<T> set = null) where T : Component
	{
		T script = o.AddComponent<T>();
		if (set != null) set(script);
		return script;
	}

	protected static bool Shown(GameObject o) { return o.renderer.enabled; }
	protected static bool Shown(Component c) { return c.renderer.enabled; }
	protected static bool Clickable(GameObject o) { return o.collider.enabled; }
	protected static bool Green(GameObject o) { return o.renderer.material.color == Color.green; }
}

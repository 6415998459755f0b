// The start: a short example that does the host's part for the game's first screen, the language
// choice. It builds the screen from the real scripts on the engine stand-in (stubs/UnityEngine),
// plays a few frames, presses the English button and prints what a player would see.
using System;
using UnityEngine;
using UnityEngine.Hosting;

static class Program
{
	static GameObject Thing(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0f);
		o.AddComponent<Renderer>();
		return o;
	}

	static GameObject Button(string name, float x, int langue)
	{
		GameObject o = Thing(name, x, 0f);
		o.AddComponent<Collider>().size = new Vector3(3f, 2f, 1f);
		o.AddComponent<choixlangue>().numerolangue = langue;
		return o;
	}

	static void Main()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0f, 0f, -10f);

		GameObject francais = Button("boutonfrancais", -3f, 1);
		GameObject anglais = Button("boutonanglais", 3f, 2);
		langueselectionne cadres = Thing("cadres", 0f, 4f).AddComponent<langueselectionne>();
		cadres.cadrefrance = Thing("cadrefrance", -3f, 0f);
		cadres.cadreanglais = Thing("cadreanglais", 3f, 0f);
		Texture chargement = new Texture { name = "chargement" };
		new GameObject("debutjeu").AddComponent<debutjeulangue>().texturechargement = chargement;

		Engine.Frames(3);
		Console.WriteLine("Before any choice: French frame shown {0}, English frame shown {1}, scene asked for \"{2}\"",
			cadres.cadrefrance.renderer.enabled, cadres.cadreanglais.renderer.enabled, Application.loadedLevelName);

		Vector2 point = Engine.ScreenPoint(anglais);
		GameObject pressed = Engine.Press(point);
		Engine.Release();
		Console.WriteLine("Pressed the screen at ({0}, {1}): {2}", point.x, point.y, pressed == null ? "nothing" : pressed.name);
		Engine.Frames(3);

		Console.WriteLine("Language saved (choixlangue): {0}", PlayerPrefs.GetInt("choixlangue"));
		Console.WriteLine("French frame shown: {0}; English frame shown: {1}", cadres.cadrefrance.renderer.enabled, cadres.cadreanglais.renderer.enabled);
		foreach (var drawn in GUI.drawn)
			Console.WriteLine("Picture drawn: {0} at ({1}, {2}), {3}x{4}", drawn.Value.name, drawn.Key.x, drawn.Key.y, drawn.Key.width, drawn.Key.height);
		Console.WriteLine("Scene asked for: \"{0}\"", Application.loadedLevelName);
	}
}

using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class LoadingTests : Play
{
	[Fact]
	public void J1_language_button_saves_choice_marks_frame_and_loads_menu()
	{
		// The two flags sit apart on x, so each click hits only its own collider; the French flag
		// carries 1 and the English flag 2.
		GameObject francais = Obj("francais", -3, 0), anglais = Obj("anglais", 3, 0);
		Add<choixlangue>(francais, s => s.numerolangue = 1);
		Add<choixlangue>(anglais, s => s.numerolangue = 2);
		langueselectionne cadres = Add<langueselectionne>(Obj("cadres", 0, 4, false), s => { s.cadrefrance = Obj("cadrefrance", -3, 3, false); s.cadreanglais = Obj("cadreanglais", 3, 3, false); });
		Texture loading = new Texture();
		Add<debutjeulangue>(Obj("debut", 0, -4, false), s => s.texturechargement = loading);
		GameObject anglaisseul = Obj("drapeau", 0, -3, false);
		// The lone flag starts hidden, so the test can see renderlangue turn it on only while the
		// English choice is saved.
		anglaisseul.renderer.enabled = false;
		Add<renderlangue>(anglaisseul);
		// Two idle frames before any click prove that nothing is shown, loaded or drawn until a
		// language is chosen.
		Engine.Frames(2);
		Assert.False(Shown(cadres.cadrefrance) || Shown(cadres.cadreanglais) || Shown(anglaisseul));
		Assert.Equal("", Application.loadedLevelName);
		Assert.Empty(GUI.drawn);
		Engine.Click(anglais);
		// One frame after the click lets the per-frame scripts read the newly saved value.
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("choixlangue"));
		Assert.True(Shown(cadres.cadreanglais) && Shown(anglaisseul));
		Assert.False(Shown(cadres.cadrefrance));
		Assert.Equal("menu", Application.loadedLevelName);
		// Exactly one GUI draw is expected, and it must be the same texture given to
		// debutjeulangue.
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		// Switching back to French must flip both frames and hide the English-only flag again, so
		// the renderers follow the saved choice rather than the first click.
		Engine.Click(francais);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("choixlangue"));
		Assert.True(Shown(cadres.cadrefrance));
		Assert.False(Shown(cadres.cadreanglais) || Shown(anglaisseul));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J7_LevelLoader_fades_shows_loading_picture_and_loads_level()
	{
		GameObject cover = Obj("fondnoir", 0, 0, false);
		// The cover starts hidden; the click must show it with its alpha starting at 0.
		cover.renderer.enabled = false;
		Texture loading = new Texture();
		GameObject button = Obj("bouton", 3, 2);
		Add<LevelLoader>(button, s => { s.fondnoir = cover; s.levelsuivant = "niveau1"; s.texturechargement = loading; });
		Engine.Frames(2);
		Assert.Same(button, Engine.Click(button));
		Assert.True(Shown(cover));
		Assert.Equal(0f, cover.renderer.material.color.a);
		// Half a second in, alpha is about half, so the fade takes about one second and the level
		// must not load yet; by 1.1 s alpha is 1 and niveau1 is loaded.
		Engine.Seconds(0.5f);
		Assert.InRange(cover.renderer.material.color.a, 0.4f, 0.6f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Seconds(0.6f);
		Assert.Equal(1f, cover.renderer.material.color.a);
		Assert.Equal("niveau1", Application.loadedLevelName);
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Assert.Empty(Engine.errors);
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class MenuTests : Play
{
	readonly AudioClip sound = new AudioClip();
	readonly Texture loading = new Texture();
	readonly Texture picture = new Texture();
	TextMesh[] texts;
	GameObject[] buttons;
	GameObject photo;

	/// <summary>
	/// Each call makes a fresh animator on its own object, so two script fields never share
	/// parameter values.
	/// </summary>
	static Animator NewAnimator() { return new GameObject("animator").AddComponent<Animator>(); }

	/// <summary>
	/// Reads one integer parameter from each animator in order, letting a test compare several bars
	/// in one assertion.
	/// </summary>
	static int[] Values(string parameter, params Animator[] animators) { return Array.ConvertAll(animators, a => a.GetInteger(parameter)); }

	static bool[] Showing(params Component[] parts) { return Array.ConvertAll(parts, p => p.renderer.enabled); }

	/// <summary>
	/// A clickable object with an AudioSource, because the tests read the click sound from that
	/// source's played list.
	/// </summary>
	static GameObject Button(string name, float x, float y)
	{
		GameObject o = Obj(name, x, y);
		o.AddComponent<AudioSource>();
		return o;
	}

	// The four translating scripts: one every frame, three on buttons; every text starts as "-".
	void TranslatedTexts()
	{
		// Five texts: 0 for the per-frame script, 1 and 2 for the two single-text buttons, and 3
		// and 4 for the title and body that changementexpli sets.
		texts = new TextMesh[5];
		for (int i = 0; i < texts.Length; i++) { texts[i] = Text("texte" + i); texts[i].text = "-"; }
		buttons = new[] { Obj("bouton1", -3, 2), Obj("bouton2", 0, 2), Obj("bouton3", 3, 2) };
		photo = Obj("photo", 0, -2, false);
		Add<traductiontexte1>(texts[0].gameObject, s => { s.textefrancais = "Bonjour"; s.texteanglais = "Hello"; s.texteachanger = texts[0]; });
		Add<traductiontexteonmousedown>(buttons[0], s => { s.textefrancais = "Oui"; s.texteanglais = "Yes"; s.texteachanger = texts[1]; });
		Add<changertitreinfosupp>(buttons[1], s => { s.textefrancais = "Infos"; s.texteanglais = "Facts"; s.texteachanger = texts[2]; });
		Add<changementexpli>(buttons[2], s =>
		{
			s.titrefrancais = "Bataille"; s.titreanglais = "Battle"; s.titreachanger = texts[3];
			s.textefrancais = "Tranchees"; s.texteanglais = "Trenches"; s.texteachanger = texts[4];
			s.photo = photo; s.texture = picture;
		});
	}

	string[] FrameAndClickAll()
	{
		// A frame runs first so the per-frame translator updates before the buttons are clicked,
		// and each click must land on its own button.
		Engine.Frame();
		foreach (GameObject button in buttons) Assert.Same(button, Engine.Click(button));
		return Array.ConvertAll(texts, t => t.text);
	}

	// The Continue button, over its own menu bars and labels.
	continuerpartiescript1 Continue()
	{
		continuerpartiescript1 button = Add<continuerpartiescript1>(Button("continuer", 2, 0), s =>
		{
			s.sonbouton = sound; s.texturechargement = loading;
			s.animatorbarrebas1 = NewAnimator(); s.animatorbarrehaut2 = NewAnimator(); s.animatoretiquette = NewAnimator(); s.animatoretiquettesens = NewAnimator();
		});
		// One frame runs so the script has started before a test clicks it.
		Engine.Frame();
		return button;
	}

	[Fact]
	public void J2_texts_show_in_chosen_language_each_frame_or_on_click()
	{
		// Saving 2 selects English, so every translator must take its English string.
		PlayerPrefs.SetInt("choixlangue", 2);
		TranslatedTexts();
		Engine.Frame();
		// Before any click, only the per-frame script has changed its text; the click-driven ones
		// still show the placeholder.
		Assert.Equal(new[] { "Hello", "-", "-", "-", "-" }, Array.ConvertAll(texts, t => t.text));
		Assert.Equal(new[] { "Hello", "Yes", "Facts", "Battle", "Trenches" }, FrameAndClickAll());
		Assert.Same(picture, photo.renderer.material.mainTexture);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J2_no_language_saved_keeps_texts_and_French_button_gives_French_texts()
	{
		// No choixlangue is saved here, so every text keeps its placeholder, while the photo still
		// gets its picture.
		TranslatedTexts();
		Assert.Equal(new[] { "-", "-", "-", "-", "-" }, FrameAndClickAll());
		Assert.Same(picture, photo.renderer.material.mainTexture);
		GameObject french = Obj("francais", 0, -3);
		Add<choixlangue>(french, s => s.numerolangue = 1);
		// Clicking a choixlangue object carrying 1 saves French, so the next frame and clicks must
		// give the French strings.
		Engine.Click(french);
		Assert.Equal(new[] { "Bonjour", "Oui", "Infos", "Bataille", "Tranchees" }, FrameAndClickAll());
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J3_menu_fades_in_bars_animate_level_buttons_load_and_back_box_opens_and_closes()
	{
		// Menu intro: the overlay in front of everything fades from black and lets clicks through.
		GameObject fade = Obj("fondfade");
		// The overlay sits at z -1 with a 20 by 20 collider in front of every button; the later
		// level and tile clicks only pass if the intro stops it taking clicks.
		fade.renderer.enabled = false;
		fade.transform.position = new Vector3(0, 0, -1);
		fade.collider.size = new Vector3(20, 20, 1);
		Animator low = NewAnimator(), high = NewAnimator(), labelDirection = NewAnimator(), label = NewAnimator(), thumbnail = NewAnimator();
		Add<debutmenu1>(new GameObject("menu"), s => { s.fondfade = fade; s.animatorbarrebas1 = low; s.animatorbarrehaut2 = high; s.animatoretiquettesens = labelDirection; });
		GameObject level = Add<passageniveaumenu>(Button("niveau", 2, 0), s =>
		{
			s.levelsuivant = "niveau1"; s.texturechargement = loading; s.sonbouton = sound;
			s.animatorbarrebas1 = low; s.animatorbarrehaut2 = high; s.animatoretiquette = label; s.animatoretiquettesens = labelDirection;
		}).gameObject;
		GameObject tile = Add<vignettepassageniveau>(Button("vignette", -2, 0), s =>
		{
			s.levelsuivant = "niveau2"; s.texturechargement = loading; s.sonbouton = sound;
			s.animatorbarrebas1 = low; s.animatorbarrehaut2 = high; s.animatoretiquette = thumbnail;
		}).gameObject;
		// On the first frame the overlay is fully opaque and both bars are at state 1.
		Engine.Frame();
		Assert.True(Shown(fade));
		Assert.Equal(1f, fade.renderer.material.color.a);
		Assert.Equal(new[] { 1, 1 }, Values("transitionbarre", low, high));
		// After one second the overlay is half faded, the lower bar is back to 0 while the upper
		// stays at 1, and the labels have direction 1; by 2.1 s the overlay is almost clear.
		Engine.Seconds(1f);
		Assert.InRange(fade.renderer.material.color.a, 0.4f, 0.6f);
		Assert.Equal(new[] { 0, 1 }, Values("transitionbarre", low, high));
		Assert.Equal(1, labelDirection.GetInteger("transitionetiquettes"));
		Engine.Seconds(1.1f);
		Assert.InRange(fade.renderer.material.color.a, 0f, 0.02f);

		// A level button: sound, bars and label out, then the loading picture and the level.
		Assert.Same(level, Engine.Click(level));
		Assert.Same(sound, Assert.Single(level.audio.played));
		Assert.Equal(1, label.GetInteger("animetiquette"));
		Assert.Equal(new[] { 2, 2 }, Values("transitionbarre", low, high));
		// At 0.5 s the label resets and the labels switch to direction 2, with no level and no
		// loading picture yet; by 1.1 s niveau1 is loaded and the loading picture is drawn at this
		// exact rectangle.
		Engine.Seconds(0.5f);
		Assert.Equal(0, label.GetInteger("animetiquette"));
		Assert.Equal(2, labelDirection.GetInteger("transitionetiquettes"));
		Assert.Empty(GUI.drawn);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Seconds(0.6f);
		Assert.Equal("niveau1", Application.loadedLevelName);
		Assert.Equal(new KeyValuePair<Rect, Texture>(new Rect(256, 128, 512, 512), loading), Assert.Single(GUI.drawn));
		// The thumbnail uses its own animvignette parameter, resets it by 0.7 s, and loads niveau2
		// only between 0.7 and 0.9 s after its click.
		Assert.Same(tile, Engine.Click(tile));
		Assert.Same(sound, Assert.Single(tile.audio.played));
		Assert.Equal(1, thumbnail.GetInteger("animvignette"));
		Engine.Seconds(0.7f);
		Assert.Equal(0, thumbnail.GetInteger("animvignette"));
		Assert.Equal("niveau1", Application.loadedLevelName);
		Engine.Seconds(0.2f);
		Assert.Equal("niveau2", Application.loadedLevelName);

		// The back-to-menu box: opened by its button, closed by its "no" text.
		GameObject box = Obj("encadre", 0, -3, false);
		TextMesh question = Text("question"), yes = Obj("oui", -1, -3).AddComponent<TextMesh>(), no = Obj("non", 1, -3).AddComponent<TextMesh>();
		foreach (Component part in new Component[] { box.transform, question, yes, no }) part.renderer.enabled = false;
		yes.collider.enabled = no.collider.enabled = false;
		GameObject back = Obj("retourmenu", 4, 3);
		Add<afficherecranversmenu>(back, s => { s.encadreversmenu = box; s.texteprincipal = question; s.texteoui = yes; s.textenon = no; });
		Add<retirerancadreversmenu>(no.gameObject, s => { s.encadreversmenu = box; s.texteprincipal = question; s.texteoui = yes; s.textenon = no; });
		// A null result proves that the disabled collider of no takes no click before the box is
		// opened.
		Assert.Null(Engine.Click(no.gameObject));
		Engine.Click(back);
		Assert.Equal(new[] { true, true, true, true }, Showing(box.transform, question, yes, no));
		Assert.True(Clickable(yes.gameObject) && Clickable(no.gameObject));
		// Closing must hide all four parts and disable both text colliders again.
		Assert.Same(no.gameObject, Engine.Click(no.gameObject));
		Assert.Equal(new[] { false, false, false, false }, Showing(box.transform, question, yes, no));
		Assert.False(Clickable(yes.gameObject) || Clickable(no.gameObject));

		// Bars and bubbles animated on click.
		Animator[] bars = new Animator[9];
		for (int i = 0; i < bars.Length; i++) bars[i] = NewAnimator();
		GameObject[] clicked = { Obj("monter", -4, -1), Obj("chiffre", -3, -1), Obj("frise", -2, -1), Obj("bulles", -1, -1) };
		Add<RaiseBarOnClick>(clicked[0], s => s.animatorbarrebas1 = bars[0]);
		Add<monterchiffrecle>(clicked[1], s => s.animatorbarrebas1 = bars[1]);
		Add<frisemovementhaut>(clicked[2], s => s.animatorbarrebas1 = bars[2]);
		Add<retirertoutesbulles>(clicked[3], s => { s.animator1 = bars[3]; s.animator2 = bars[4]; s.animator3 = bars[5]; s.animator4 = bars[6]; s.animator5 = bars[7]; s.animator6 = bars[8]; });
		foreach (GameObject button in clicked) Assert.Same(button, Engine.Click(button));
		// Expected states per animator: 1 for RaiseBarOnClick, 2 for monterchiffrecle, 1 for
		// frisemovementhaut, and 2 for each of the six bubble animators.
		Assert.Equal(new[] { 1, 2, 1, 2, 2, 2, 2, 2, 2 }, Values("transitionbarre", bars));
		// After 0.35 s, only the frise bar is expected back at 0.
		Engine.Seconds(0.35f);
		Assert.Equal(0, bars[2].GetInteger("transitionbarre"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J4_new_game_resets_level_being_played_and_continue_loads_saved_level()
	{
		// With a saved level of 2.2 and a highest level of 3, Continue must load
		// niveau2.3-campcutscene1, and New Game must reset only niveauencours.
		PlayerPrefs.SetFloat("niveauencours", 2.2f);
		PlayerPrefs.SetFloat("niveauglobal", 3f);
		continuerpartiescript1 resume = Continue();
		GameObject newGame = Add<nouvelleparteiscript1>(Obj("nouvellepartie", -2, 0)).gameObject;
		Assert.Same(resume.gameObject, Engine.Click(resume.gameObject));
		Assert.Same(sound, Assert.Single(resume.audio.played));
		Assert.Equal(new[] { 2, 2 }, Values("transitionbarre", resume.animatorbarrebas1, resume.animatorbarrehaut2));
		// At 0.7 s after the click the labels are in direction 2 with nothing loaded; by 0.9 s the
		// saved level's scene is loaded with the loading picture drawn.
		Engine.Seconds(0.7f);
		Assert.Equal(2, resume.animatoretiquettesens.GetInteger("transitionetiquettes"));
		Assert.Empty(GUI.drawn);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Seconds(0.2f);
		Assert.Equal("niveau2.3-campcutscene1", Application.loadedLevelName);
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Assert.Same(newGame, Engine.Click(newGame));
		// New Game sets niveauencours to 0 and leaves niveauglobal untouched, so Continue then
		// loads niveau0.1-introjeu.
		Assert.Equal(0f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("niveauglobal"));
		Engine.Click(resume.gameObject);
		Engine.Seconds(0.9f);
		Assert.Equal("niveau0.1-introjeu", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J4_continue_with_unknown_saved_level_shows_loading_picture_but_loads_nothing()
	{
		// Continue knows no scene for 2.65, so after a second the loading picture is drawn but no
		// level is loaded, and no error is logged.
		PlayerPrefs.SetFloat("niveauencours", 2.65f);
		continuerpartiescript1 resume = Continue();
		Engine.Click(resume.gameObject);
		Engine.Seconds(1f);
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Assert.Equal("", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}
}

/*
 * Tests the dialogue, arrow and comic-panel scripts by building each one on its own object, wiring
 * every unset link by reflection, then stepping the engine through frames, seconds and clicks and
 * checking what is shown, clickable, faded or written. Place gives every object a distinct screen
 * spot so clicks land where meant. Scene first runs the optional setter, which fills links that
 * must point at a chosen object, and then Link fills the rest. The language comes from the
 * "choixlangue" preference: tests set 2 for the English texts and 1 for the French ones, and leave
 * it unset to check the texts kept from the scene. Each test ends by checking that the engine
 * logged no errors.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class DialogueTests : Play
{
	/// <summary>
	/// Count of objects placed so far. xUnit makes a new test class instance for each test, so the
	/// count starts again at zero in every test.
	/// </summary>
	int placed;

	// A shown, clickable object with a collider, each at its own place on screen so clicks reach it.
	GameObject Place(string name)
	{
		// Counts before placing, so the first object gets count 1 and lands at (-5, -4). Count 12
		// gives (-6, -3), because 12 % 12 is 0 and 12 / 12 is 1. Integer division fills rows of 12
		// columns from x -6 to 5, so no two objects share a spot.
		placed++;
		return Obj(name, placed % 12 - 6, placed / 12 - 4);
	}

	// The script on its own shown, clickable object, linked as the editor would.
	T Scene<T>(string shown = "", Action<T> set = null) where T : MonoBehaviour
	{
		// The setter runs inside Add before Link, so any link it fills is no longer null when Link
		// runs and is kept as set.
		return Link(Add(Place(typeof(T).Name), set), shown);
	}

	// Every object or text the script links to and that is still unset gets its own object of
	// that name, hidden and unclickable unless listed in shown; texts and messages read their
	// field's name; sounds and pictures are blanks.
	T Link<T>(T script, string shown = "") where T : MonoBehaviour
	{
		// DeclaredOnly limits the walk to the public instance fields of the script's own class, so
		// fields inherited from MonoBehaviour are left alone.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			// A field starts shown only when its exact name appears as one of the space-separated
			// words in shown.
			bool starts = Array.IndexOf(shown.Split(' '), field.Name) >= 0;
			object value = field.GetValue(script);
			// Fields already holding a value, whether set by the caller or boxed value types, are
			// skipped. Only null links are filled in.
			if (value != null) continue;
			if (field.FieldType == typeof(GameObject))
			{
				GameObject o = Place(field.Name);
				// The listed objects start both visible and clickable, and the others start with
				// renderer and collider off.
				o.renderer.enabled = o.collider.enabled = starts;
				value = o;
			}
			else if (field.FieldType == typeof(TextMesh))
			{
				TextMesh text = Text(field.Name);
				// Giving the text its own field name lets tests check that a script left the text
				// alone, for example "texte" when no language is chosen.
				text.text = field.Name;
				text.renderer.enabled = starts;
				value = text;
			}
			else if (field.FieldType == typeof(string)) value = field.Name;
			else if (field.FieldType == typeof(Texture)) value = new Texture();
			else if (field.FieldType == typeof(AudioClip))
			{
				value = new AudioClip();
				// The clip is only useful if the script has a source to play it through, so one is
				// added unless the object already has one. The tests then read what was played
				// from script.audio.
				if (script.audio == null) script.gameObject.AddComponent<AudioSource>();
			}
			field.SetValue(script, value);
		}
		return script;
	}

	/// <summary>
	/// The assert fails unless the click reached the script's own object. A hidden, unclickable or
	/// covered object returns something else.
	/// </summary>
	static void Click(Component script) { Assert.Same(script.gameObject, Engine.Click(script.gameObject)); }
	static float Alpha(GameObject o) { return o.renderer.material.color.a; }
	static bool Open(GameObject o) { return Shown(o) && Clickable(o); }
	static bool Gone(GameObject o) { return !Shown(o) && !Clickable(o); }

	// The eight soldiers a shooting scene links as soldat1..soldat8.
	static bool SoldiersShown(MonoBehaviour script)
	{
		// Gets soldat1 to soldat8 by name, so this works for any script with those eight fields,
		// as in both debutshoot2 and SoldierRevealTrigger.
		for (int i = 1; i <= 8; i++)
			if (!Shown((GameObject)script.GetType().GetField("soldat" + i).GetValue(script))) return false;
		return true;
	}

	/// <summary>
	/// Timeline with English chosen. On the first frame every black cover is opaque and the first
	/// voice plays. At 1.25 s the fades are part way and the map bubble and zone bar have moved. At
	/// 2.25 s the close-up and shooting scene appear. At 3.25 s the level dialogue and dark
	/// background open. At 4.25 s the close-up ends and the bar returns. A click on the dark
	/// background then reveals the soldiers.
	/// </summary>
	[Fact]
	public void J9_openings_fade_from_black_then_start_dialogue_soldiers_and_action()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		FadeOutScreen screen = Scene<FadeOutScreen>("fondfade");
		debutniveau level = Scene<debutniveau>("fond perso1 bulle texte flechesuivant fondfade");
		debutcarte map = Scene<debutcarte>();
		debutcutscene cutscene = Scene<debutcutscene>();
		nouvellezzonedebut zone = Scene<nouvellezzonedebut>();
		debutsceneramassefeuille wood = Scene<debutsceneramassefeuille>();
		CloseUpCutscene close = Scene<CloseUpCutscene>();
		// The reveal script sits on the close-up's dark background and is given the same
		// background, text and arrow, so clicking that background (Click(reveal)) closes the
		// close-up's explanation. Only fondtransparent is made shown and clickable by Link.
		SoldierRevealTrigger reveal = Link(Add<SoldierRevealTrigger>(close.fondfonce, s => { s.fondfonce = close.fondfonce; s.texteexplic1 = close.texteexplic1; s.flecheexplic1 = close.flechexplic1; }), "fondtransparent");
		debutshoot2 shoot = Scene<debutshoot2>("cutscene bulle textebulle fondtransparent");
		float bar = zone.barrezone.transform.position.y;
		Engine.Frame();
		foreach (GameObject black in new[] { screen.fondfade, level.fondfade, close.fondnoir, map.fondnoir, cutscene.fondfade })
		{
			Assert.True(Shown(black) && !Clickable(black));
			Assert.Equal(1f, Alpha(black));
		}
		Assert.False(Shown(level.bulle) || Shown(level.texte) || Clickable(level.flechesuivant) || Shown(map.bulle));
		Assert.True(Shown(map.image1));
		Assert.Equal("m", cutscene.texte.text);
		Assert.True(Open(zone.passageversnouvellezone));
		// The shooting scene's voice must have been played exactly once by the end of the first
		// frame.
		Assert.Same(shoot.voix, Assert.Single(shoot.audio.played));
		Engine.Seconds(1.25f);
		// After 1.25 s the fade screen is only part way clear, with alpha between 0.3 and 0.45.
		Assert.InRange(Alpha(screen.fondfade), 0.3f, 0.45f);
		Assert.Equal(0f, Alpha(map.fondnoir));
		Assert.True(Shown(map.bulle) && Shown(map.textebulle) && Open(map.flechesuivant) && Shown(map.image2));
		Assert.Equal(map.messageanglais, map.textebulle.text);
		Assert.InRange(Alpha(map.image2), 0.15f, 0.35f);
		Assert.Equal(cutscene.messageanglais, cutscene.texte.text);
		// The zone bar has moved down exactly one unit, and at 4.25 s it must be back at its
		// starting height.
		Assert.Equal(bar - 1, zone.barrezone.transform.position.y);
		Assert.False(Shown(close.grosplan) || SoldiersShown(shoot) || Green(wood.testdebutcherche));
		Engine.Seconds(1);
		Assert.InRange(Alpha(screen.fondfade), 0f, 0.02f);
		Assert.Same(close.voix, Assert.Single(close.audio.played));
		Assert.True(Shown(close.grosplan) && Shown(close.bullegrosplan) && Shown(close.textegrosplan));
		Assert.True(Green(wood.testdebutcherche) && Shown(wood.textescore));
		Assert.True(SoldiersShown(shoot) && Clickable(shoot.fondtransparent));
		Assert.False(Shown(shoot.cutscene) || Clickable(shoot.cutscene) || Shown(shoot.bulle) || Shown(shoot.textebulle));
		Assert.False(Shown(level.bulle) || Clickable(level.flechesuivant) || Shown(close.fondfonce));
		Engine.Seconds(1);
		Assert.True(Open(level.fond) && Open(level.flechesuivant) && Shown(level.perso1) && Shown(level.bulle));
		Assert.False(Clickable(level.perso1) || Clickable(level.bulle));
		Assert.Equal(level.messageanglais, level.texte.text);
		Assert.True(Open(close.fondfonce) && Shown(close.texteexplic1) && Shown(close.flechexplic1) && Shown(close.grosplan));
		// At 3.25 s the shooting scene's transparent background has stopped taking clicks, and
		// testdebaction is not yet green. It turns green one second later.
		Assert.False(Clickable(shoot.fondtransparent) || Green(shoot.testdebaction));
		Engine.Seconds(1);
		Assert.False(Shown(close.grosplan) || Shown(close.bullegrosplan) || Shown(close.textegrosplan));
		Assert.True(Green(shoot.testdebaction));
		Assert.Equal(bar, zone.barrezone.transform.position.y);
		Assert.False(SoldiersShown(reveal));
		Click(reveal);
		Assert.True(Gone(close.fondfonce) && !Shown(close.flechexplic1) && !Shown(close.texteexplic1));
		Assert.True(Green(reveal.testdebaction) && SoldiersShown(reveal) && Clickable(reveal.fondtransparent));
		// 1.1 s after the reveal click, the transparent background no longer takes clicks.
		Engine.Seconds(1.1f);
		Assert.False(Clickable(reveal.fondtransparent));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J9_openings_keep_scene_text_without_language_and_show_french()
	{
		// Language 0 leaves the preference unset, so the scripts keep the scene texts. Link set
		// those to the field names "texte" and "textebulle", and the cutscene text is expected to
		// be empty. Language 1 must show each script's French message.
		foreach (int language in new[] { 0, 1 })
		{
			if (language > 0) PlayerPrefs.SetInt("choixlangue", language);
			debutniveau level = Scene<debutniveau>();
			debutcarte map = Scene<debutcarte>();
			debutcutscene cutscene = Scene<debutcutscene>();
			Engine.Seconds(3.5f);
			Assert.Equal(language == 1 ? level.message : "texte", level.texte.text);
			Assert.Equal(language == 1 ? map.message : "textebulle", map.textebulle.text);
			Assert.Equal(language == 1 ? cutscene.message : "", cutscene.texte.text);
		}
	}

	[Fact]
	public void J10_arrows_show_next_step_in_chosen_language_hide_previous_and_mark_done()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		// Each arrow script's "previous arrow" link points at its own object, so clicking the
		// arrow also hides it. The listed previous-step parts start shown so the test can see them
		// hidden.
		flechesuivant next = Scene<flechesuivant>("imageavant bulleavant texteavant", s => s.flecheavant = s.gameObject);
		flechesuivantver2 next2 = Scene<flechesuivantver2>("imageavant bulleavant texteavant", s => s.flecheavant = s.gameObject);
		flechsuivantcarte map = Scene<flechsuivantcarte>("imageavant image2avant bulleavant texteavant", s => s.flecheavant = s.gameObject);
		PreviousStepFade fade = Scene<PreviousStepFade>("imageavant image2avant bulleavant texteavant", s => s.flecheavant = s.gameObject);
		flechefinconversation end = Scene<flechefinconversation>("fond perso1 bulle texte image2 image3", s => s.flechesuivant = s.gameObject);
		finscene fire = Scene<finscene>("persodisparait bulleavant textavant", s => s.fondflecheavant = s.gameObject);
		essafade cross = Scene<essafade>("objetsortant objetentrant");
		aficherpersoetbulle show = Scene<aficherpersoetbulle>();
		affichagesousconditionversion2 closeUp = Scene<affichagesousconditionversion2>("conditionavant conditionapres persopositionachanger");
		// A green before-flag and a red after-flag mark the close-up's step as active. The
		// close-up test further down checks that other colour pairs keep it closed.
		closeUp.conditionavant.renderer.material.color = Color.green;
		closeUp.conditionapres.renderer.material.color = Color.red;
		renduauclic later = Scene<renduauclic>();
		// This object starts hidden, and after the click it must be shown at once while its second
		// dialogue waits until 3.5 s.
		later.renderer.enabled = false;
		GameObject[] fires = { fire.objetfeu1, fire.objetfeu2, fire.objetfeu3 };
		// The fire's three emitters start off, and the fire arrow's click must turn all of them
		// on.
		foreach (GameObject particles in fires) particles.AddComponent<ParticleEmitter>().emit = false;
		Engine.Frame();
		Assert.Equal(0f, Alpha(cross.objetsortant));
		// Every click goes through Click, so each arrow must be the topmost clickable object at
		// its own spot for the whole sequence.
		foreach (MonoBehaviour arrow in new MonoBehaviour[] { next, next2, map, fade, end, fire, cross, show, closeUp, later }) Click(arrow);
		Assert.True(Open(next.nextClickTarget) && Shown(next.image) && Shown(next.bulle) && Shown(next.texte));
		Assert.True(Gone(next.gameObject) && Gone(next.imageavant) && !Shown(next.bulleavant) && !Shown(next.texteavant));
		Assert.True(Open(next2.flechesuivant) && Shown(next2.image) && Shown(next2.bulle) && Shown(next2.texte));
		// flechesuivantver2 hides the previous image but leaves it clickable, unlike
		// flechesuivant, which removes both.
		Assert.True(Gone(next2.gameObject) && !Shown(next2.imageavant) && Clickable(next2.imageavant) && !Shown(next2.bulleavant));
		Assert.True(Open(map.flechesuivant) && Shown(map.image) && Shown(map.bulle) && Shown(map.texte) && Gone(map.gameObject));
		Assert.True(Shown(map.imageavant) && !Clickable(map.imageavant) && !Clickable(map.image2avant) && !Shown(map.bulleavant));
		Assert.True(Shown(fade.image) && Gone(fade.gameObject) && Gone(fade.imageavant) && Gone(fade.image2avant) && !Shown(fade.texteavant));
		Assert.True(Green(fade.testpassage) && Green(end.testpassage) && Green(cross.gameObject));
		Assert.True(Gone(end.gameObject) && Gone(end.fond) && Gone(end.perso1) && Gone(end.image2) && Gone(end.image3) && !Shown(end.texte));
		Assert.All(fires, particles => Assert.True(particles.particleEmitter.emit));
		Assert.True(Gone(fire.gameObject) && !Shown(fire.persodisparait) && !Shown(fire.textavant) && Shown(fire.persoapparait));
		Assert.True(Open(show.fond) && Open(show.image) && Open(show.flechesuivant) && Shown(show.bulle) && Shown(show.texte));
		Assert.True(Open(closeUp.imagegrosplan) && Open(closeUp.fondcollider) && Shown(closeUp.bulle) && Shown(closeUp.texte));
		Assert.Same(closeUp.textureperso, closeUp.persopositionachanger.renderer.material.mainTexture);
		Assert.Equal("m", closeUp.texte.text);
		Assert.True(Shown(later.gameObject) && !Shown(later.dialogue2) && !Shown(fire.imagecutscene));
		foreach (Tuple<string, TextMesh> line in new[] { Tuple.Create(next.messageanglais, next.texte), Tuple.Create(next2.messageanglais, next2.texte), Tuple.Create(map.messageanglais, map.texte), Tuple.Create(show.messageanglais, show.texte) })
			Assert.Equal(line.Item1, line.Item2.text);
		// After 3.5 s the delayed parts have run. The map's old images are hidden, the cross-fade
		// has reached 0 and 1, the fire's cutscene bubble is open, and the delayed dialogue shows.
		Engine.Seconds(3.5f);
		Assert.False(Shown(map.imageavant) || Shown(map.image2avant));
		Assert.True(Alpha(map.image) == 1f && Alpha(map.imageavant) == 0f && Alpha(fade.image) == 1f);
		Assert.True(Alpha(cross.objetsortant) == 0f && Alpha(cross.objetentrant) == 1f);
		Assert.True(Shown(fire.imagecutscene) && Shown(fire.bullecutscene) && Shown(fire.textcutscene) && Open(fire.fondflecheapres));
		Assert.Equal(fire.messagecutsceneanglais, fire.textcutscene.text);
		Assert.Equal(closeUp.messageanglais, closeUp.texte.text);
		Assert.True(Open(later.dialogue2) && Shown(later.bulledialogue2) && Shown(later.textedialogue2));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J10_steps_keep_bubble_text_without_language_and_show_french()
	{
		foreach (int language in new[] { 0, 1 })
		{
			if (language > 0) PlayerPrefs.SetInt("choixlangue", language);
			// New scripts are placed in each pass. The placement count keeps growing, so these
			// objects never overlap the previous pass's.
			flechesuivant next = Scene<flechesuivant>();
			flechesuivantver2 next2 = Scene<flechesuivantver2>();
			flechsuivantcarte map = Scene<flechsuivantcarte>();
			aficherpersoetbulle show = Scene<aficherpersoetbulle>();
			// One frame lets the scripts start before they are clicked.
			Engine.Frame();
			foreach (MonoBehaviour arrow in new MonoBehaviour[] { next, next2, map, show }) Click(arrow);
			Assert.Equal(language == 1 ? next.message : "texte", next.texte.text);
			Assert.Equal(language == 1 ? next2.message : "texte", next2.texte.text);
			Assert.Equal(language == 1 ? map.message : "texte", map.texte.text);
			Assert.Equal(language == 1 ? show.message : "texte", show.texte.text);
		}
	}

	[Fact]
	public void J10_close_up_opens_only_while_its_step_is_active()
	{
		PlayerPrefs.SetInt("choixlangue", 1);
		affichagesousconditionversion2 closeUp = Scene<affichagesousconditionversion2>("conditionavant conditionapres");
		Engine.Frame();
		// Three pairs where the step is not active: both red, both green, and a non-green
		// before-flag with a red after-flag. None of them may open the close-up, set the
		// character's texture or change the text from its field name.
		foreach (Color[] step in new[] { new[] { Color.red, Color.red }, new[] { Color.green, Color.green }, new[] { Color.white, Color.red } })
		{
			closeUp.conditionavant.renderer.material.color = step[0];
			closeUp.conditionapres.renderer.material.color = step[1];
			Click(closeUp);
			Assert.False(Shown(closeUp.imagegrosplan) || Clickable(closeUp.fondcollider) || Shown(closeUp.bulle) || Shown(closeUp.texte));
			Assert.Null(closeUp.persopositionachanger.renderer.material.mainTexture);
			Assert.Equal("texte", closeUp.texte.text);
		}
		closeUp.conditionavant.renderer.material.color = Color.green;
		closeUp.conditionapres.renderer.material.color = Color.red;
		// Only green before and red after opens the close-up. After one second the French message
		// is shown, because language 1 is chosen.
		Click(closeUp);
		Engine.Seconds(1);
		Assert.True(Open(closeUp.imagegrosplan) && Shown(closeUp.texte));
		Assert.Equal(closeUp.message, closeUp.texte.text);
	}

	[Fact]
	public void J11_comic_panels_move_on_click_and_type_their_line_with_timed_subtitles()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		// Each panel's current plan is its own object, so the first click on the panel starts its
		// own transition.
		suitebullecutscene bubble = Scene<suitebullecutscene>("bulleactuelle texteactuel", s => s.planactuel = s.gameObject);
		suitecutscenetrad trad = Scene<suitecutscenetrad>("bulleactuelle texteactuel", s => s.planactuel = s.gameObject);
		suitecutscene black = Scene<suitecutscene>("bulleactuelle texteactuel", s => s.planactuel = s.gameObject);
		tradcutscene subtitles = Scene<tradcutscene>();
		Engine.Frame();
		// The three panel scripts share these field names but no common type, so they are handled
		// as dynamic.
		dynamic[] panels = { bubble, trad, black };
		foreach (dynamic panel in panels) Click(panel);
		Engine.Seconds(0.5f);
		foreach (dynamic panel in panels)
		{
			// Half a second after the click, the current plan is still shown but no longer
			// clickable and the next plan is still hidden. The second click below reaches a plan
			// that takes no clicks.
			Assert.True(Shown(panel.planactuel) && !Clickable(panel.planactuel) && Shown(panel.bulleactuelle) && !Shown(panel.plansuivant));
			Engine.Click(panel.planactuel);
		}
		Assert.True(Shown(black.fondnoir));
		// Half a second in, the black panel's dark background is half faded, with alpha between
		// 0.4 and 0.6.
		Assert.InRange(Alpha(black.fondnoir), 0.4f, 0.6f);
		Assert.Equal("textesoustitre", subtitles.textesoustitre.text);
		Engine.Seconds(0.75f);
		foreach (dynamic panel in panels)
		{
			Assert.True(Gone(panel.planactuel) && Open(panel.plansuivant) && Shown(panel.bullesuivante) && Shown(panel.texte));
			Assert.False(Shown(panel.bulleactuelle) || Shown(panel.texteactuel));
		}
		foreach (dynamic panel in new dynamic[] { bubble, trad })
		{
			// At 1.25 s the line is being typed. It holds 3 to 7 characters, and the full English
			// message must start with them. xUnit's StartsWith takes the expected start first.
			Assert.InRange(panel.texte.text.Length, 3, 7);
			Assert.StartsWith(panel.texte.text, panel.messageanglais);
		}
		// The black-background panel writes nothing while its dark background is still up. After
		// 3.25 s the background is gone and every panel shows its full English line.
		Assert.True(Shown(black.fondnoir) && black.texte.text == "");
		Engine.Seconds(2);
		Assert.False(Shown(black.fondnoir));
		foreach (dynamic panel in panels) Assert.Equal(panel.messageanglais, panel.texte.text);
		// The subtitle text keeps its field name until the first subtitle shows at 3.25 s. At
		// 24.25 s it has reached the twelfth subtitle.
		Assert.Equal("soustitre1", subtitles.textesoustitre.text);
		Engine.Seconds(21);
		Assert.Equal("soustitre12", subtitles.textesoustitre.text);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J11_panels_leave_the_line_blank_without_language_and_type_french()
	{
		foreach (int language in new[] { 0, 1 })
		{
			if (language > 0) PlayerPrefs.SetInt("choixlangue", language);
			dynamic[] panels = { Scene<suitebullecutscene>(), Scene<suitecutscenetrad>(), Scene<suitecutscene>() };
			Engine.Frame();
			foreach (dynamic panel in panels) Click(panel);
			Engine.Seconds(3);
			// Without a chosen language the typed line stays empty. With French it ends as the
			// full French message.
			foreach (dynamic panel in panels) Assert.Equal(language == 1 ? panel.message : "", panel.texte.text);
		}
	}
}

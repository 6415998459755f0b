/*
 * Tests hint buttons, hint timers, click-driven show/hide scripts, the history panel and the map
 * step by wiring each script by hand, then driving the engine with frames, seconds, clicks and
 * touches. Small builders make hidden objects, rows, parent-with-children groups, search-hint
 * buttons, countdown gears and a hint box. Map and WalkIntoYearZone build the shared map scene
 * into the class's fields, so the map tests must call Map first. A script's step counts as active
 * when its before-flag is green and its after-flag red. Several tests end by checking that the
 * engine logged no errors.
 */
using System;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class HintMapTests : Play
{
	// A hidden object that takes no clicks.
	static GameObject Hidden(string name, float x, float y)
	{
		GameObject o = Obj(name, x, y);
		// Both renderer and collider are turned off, so the object is neither seen nor hit by
		// clicks.
		o.renderer.enabled = o.collider.enabled = false;
		return o;
	}

	// Objects in a row at height y, shown or hidden.
	static GameObject[] Row(string name, float y, bool shown, int count = 5)
	{
		GameObject[] row = new GameObject[count];
		// Objects are named name1 to nameN and spaced 1.5 apart from x -3. A row of five sits at x
		// -3, -1.5, 0, 1.5 and 3. Only the renderer is set, so the colliders stay as Obj made
		// them.
		for (int i = 0; i < count; i++) (row[i] = Obj(name + (i + 1), i * 1.5f - 3, y)).renderer.enabled = shown;
		return row;
	}

	// A parent, then its two children, all shown or hidden, none clickable.
	static GameObject[] Group(string name, float x, float y, bool shown)
	{
		// All three start from Hidden, so no collider is on. The children sit one and two units
		// below the parent.
		GameObject[] group = { Hidden(name, x, y), Hidden(name + 1, x, y - 1), Hidden(name + 2, x, y - 2) };
		foreach (GameObject o in group) o.renderer.enabled = shown;
		group[1].transform.parent = group[2].transform.parent = group[0].transform;
		return group;
	}

	static void AllShown(bool shown, GameObject group)
	{
		// Unity's GetComponentsInChildren also returns the object's own renderer, so the parent is
		// checked with its children.
		Assert.All(group.GetComponentsInChildren(typeof(Renderer)), r => Assert.Equal(shown, ((Renderer)r).enabled));
	}

	// A search hint button (aiderecherche1, 2 or 3) wired as the editor would, for the objects it has.
	static GameObject Search(Type type, float x, GameObject before, GameObject after, GameObject[] objects, GameObject[] markers)
	{
		GameObject button = Obj("aide", x, -1);
		dynamic script = button.AddComponent(type);
		script.conditionavant = before;
		script.conditionapres = after;
		// Fills objetN and indicobjetN in pairs until either the list runs out or the script has
		// no field objetN. aiderecherche3 given two objects gets objet1 and objet2 only.
		for (int i = 1; i <= objects.Length && type.GetField("objet" + i) != null; i++)
		{
			type.GetField("objet" + i).SetValue(script, objects[i - 1]);
			type.GetField("indicobjet" + i).SetValue(script, markers[i - 1]);
		}
		return button;
	}

	// A hint gear that waits five seconds, counting down on its label; a click may restart it.
	static timerpasser Gear(string name, float x, Type reset = null)
	{
		GameObject gear = Obj(name, x, -3);
		// The optional reset script is added before timerpasser, so it is already present when the
		// timer is wired.
		if (reset != null) gear.AddComponent(reset);
		TextMesh label = Text(name + "texte");
		// Wait of 5 seconds with French and English texts for waiting and ready. After the first
		// frame the label reads the waiting text followed by 4.
		return Add<timerpasser>(gear, s =>
		{
			s.bouton = gear; s.textebouton = label; s.tempsattente = 5;
			s.messageattente = "Attendre "; s.messageattenteanglais = "Wait "; s.messagepasser = "Indice"; s.messagepasseranglais = "Hint";
		});
	}

	// The hint box the button opens; a click on the box closes it.
	static ShowHintBox HintBox(GameObject button, GameObject before, GameObject after)
	{
		GameObject box = Hidden("boiteindice", 4, -1);
		TextMesh text = Text("texteindice");
		text.renderer.enabled = false;
		// The hide script on the box holds the same text the button's script shows, so a click on
		// the box can hide both.
		Add<HideHintText>(box, s => s.texteindice = text);
		return Add<ShowHintBox>(button, s =>
		{
			s.conditionavant = before; s.conditionapres = after; s.boiteindice = box; s.texteindice = text;
			s.textefrancais = "Cherche ici"; s.texteanglais = "Look here";
		});
	}

	/// <summary>
	/// French is chosen. The search hints mark one object after another, the close buttons hide the
	/// marker group and the help, and the gears count down from 5 until they show "Indice" and
	/// become clickable. A click on each gear starts it again, and the first one also opens the
	/// hint box. The last part times the moving pointer's textures.
	/// </summary>
	[Fact]
	public void J17_hints_mark_objects_open_boxes_and_the_hint_button_counts_down_and_restarts()
	{
		PlayerPrefs.SetInt("choixlangue", 1);
		GameObject before = Flag(Color.green), after = Flag(Color.red);
		// Objects form a shown row at height 2, and their markers a hidden row at 3.5 with
		// matching x. Each object hides itself when clicked.
		GameObject[] objects = Row("objet", 2, true), markers = Row("indice", 3.5f, false);
		foreach (GameObject o in objects) Add<HideOnClick>(o);
		GameObject arrow = Hidden("flecheindice", 1.5f, 4.5f);
		// The arrow is a child of the second marker, so it shows with that marker and is hidden
		// with its group.
		arrow.transform.parent = markers[1].transform;
		GameObject first = Search(typeof(aiderecherche1), -4, before, after, objects, markers),
			second = Search(typeof(aiderecherche2), -2, before, after, objects, markers),
			third = Search(typeof(aiderecherche3), 0, before, after, new[] { objects[1], objects[2] }, new[] { markers[1], markers[2] });
		GameObject help = Obj("aide", -5, 0), closeHelp = Obj("fermeraide", -5, -2), closeHints = Obj("fermerindices", 5, 2);
		Add<disableaide>(closeHelp, s => s.aide = help);
		Add<disabledgroupeaide>(closeHints, s => s.groupeaide = markers[1]);
		timerpasser[] gears =
		{
			Gear("engrenageindice", -2, typeof(changertempsindice)), Gear("engrenageindice2", 0, typeof(ResetHintTimerOnClick)),
			Gear("engrenageaide", 2, typeof(aidechangertemps))
		};
		ShowHintBox hint = HintBox(gears[0].gameObject, before, after);
		Engine.Frame();
		Engine.Click(first);
		Assert.True(Shown(markers[0]) && !Shown(markers[1]));
		Engine.Click(objects[0]);
		Engine.Click(second);
		Assert.True(Shown(markers[1]) && Shown(arrow) && !Shown(markers[2]));
		Engine.Click(objects[1]);
		Engine.Click(third);
		Assert.True(Shown(markers[2]));
		Engine.Click(closeHints);
		AllShown(false, markers[1]);
		Engine.Click(closeHelp);
		Assert.True(!Shown(help) && Clickable(help));

		Assert.All(gears, g => Assert.Equal("Attendre 4", g.textebouton.text));
		// While a gear counts down it takes no clicks, so Engine.Click finds nothing there.
		Assert.Null(Engine.Click(gears[0].gameObject));
		Engine.Seconds(3);
		// Three seconds after the first frame the countdown has gone from 4 to 1. At 4.5 s all
		// three gears are ready.
		Assert.Equal("Attendre 1", gears[0].textebouton.text);
		Engine.Seconds(1.5f);
		Assert.All(gears, g => Assert.True(Clickable(g.gameObject) && g.textebouton.text == "Indice"));
		foreach (timerpasser g in gears) Engine.Click(g.gameObject);
		Assert.True(Shown(hint.boiteindice) && Clickable(hint.boiteindice) && Shown(hint.texteindice));
		Assert.Equal("Cherche ici", hint.texteindice.text);
		Engine.Frame();
		// One frame after the clicks, each gear's reset script has restarted its timer, so all
		// three again take no clicks and read "Attendre 4".
		Assert.All(gears, g => Assert.False(Clickable(g.gameObject) || g.textebouton.text != "Attendre 4"));
		Engine.Click(hint.boiteindice);
		Assert.False(Shown(hint.boiteindice) || Clickable(hint.boiteindice) || Shown(hint.texteindice));

		Texture[] textures = { new Texture(), new Texture(), new Texture(), new Texture() };
		scriptflechedeplacement pointer = Add<scriptflechedeplacement>(Obj("flechedeplacement", 0, -4.5f, false), s =>
		{
			s.texture1 = textures[0]; s.texture2 = textures[1]; s.texture3 = textures[2]; s.texture4 = textures[3];
		});
		// No texture for the first 1.9 s. The four textures then appear in turn by 2.1, 2.3, 2.65
		// and 3.05 s, each checked just after its change.
		Engine.Seconds(1.9f);
		Assert.Null(pointer.renderer.material.mainTexture);
		float[] waits = { 0.2f, 0.2f, 0.35f, 0.4f };
		for (int i = 0; i < 4; i++)
		{
			Engine.Seconds(waits[i]);
			Assert.Same(textures[i], pointer.renderer.material.mainTexture);
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J17_hints_do_nothing_outside_their_step()
	{
		GameObject[] objects = Row("objet", 2, true), markers = Row("indice", 3.5f, false);
		// Two step states that are not active: both flags red, then both flags green.
		GameObject[][] closed = { new[] { Flag(Color.red), Flag(Color.red) }, new[] { Flag(Color.green), Flag(Color.green) } };
		float x = -6;
		foreach (GameObject[] step in closed)
		{
			foreach (Type type in new[] { typeof(aiderecherche1), typeof(aiderecherche2), typeof(aiderecherche3) })
				Assert.NotNull(Engine.Click(Search(type, x += 1.5f, step[0], step[1], objects, markers)));
			GameObject button = Obj("engrenageindice", x += 1.5f, -1);
			ShowHintBox hint = HintBox(button, step[0], step[1]);
			Engine.Click(button);
			Assert.False(Shown(hint.boiteindice) || Clickable(hint.boiteindice) || Shown(hint.texteindice));
		}
		Assert.All(markers, m => Assert.False(Shown(m)));
	}

	/// <summary>
	/// Language 2 gives the English wait, ready and hint texts. Language 0 leaves the preference
	/// unset and every text empty.
	/// </summary>
	[Theory]
	[InlineData(2, "Wait 4", "Hint", "Look here")]
	[InlineData(0, "", "", "")]
	public void J17_hint_texts_follow_the_chosen_language(int language, string waiting, string ready, string text)
	{
		if (language > 0) PlayerPrefs.SetInt("choixlangue", language);
		timerpasser gear = Gear("engrenageindice", 0);
		ShowHintBox hint = HintBox(gear.gameObject, Flag(Color.green), Flag(Color.red));
		Engine.Frame();
		Assert.Equal(waiting, gear.textebouton.text);
		// 4.5 s lets the 5-second wait run out after the countdown started on the first frame.
		Engine.Seconds(4.5f);
		Assert.Equal(ready, gear.textebouton.text);
		Engine.Click(gear.gameObject);
		Assert.True(Shown(hint.boiteindice) && Shown(hint.texteindice));
		Assert.Equal(text, hint.texteindice.text);
	}

	[Fact]
	public void J18_clicks_and_start_show_and_hide_objects_markers_and_groups()
	{
		GameObject thumbnail = Obj("photo", -5, 3), closeUp = Hidden("photogrosplan", -3, 3), enabler = Obj("rendrecliquable", -1, 3);
		Add<HideOnClick>(thumbnail);
		// The thumbnail holds two scripts, so one click both hides it and opens the close-up.
		Add<ShowPhotoOnClick>(thumbnail, s => s.photogrosplan = closeUp);
		// The close-up's script targets its own object, so clicking it removes itself from view
		// and from clicks.
		Add<objectdestroyclic>(closeUp, s => s.objetscene = closeUp);
		Add<enabledcolliderclic>(enabler, s => s.objetenablecollider = closeUp);
		Engine.Click(thumbnail);
		Assert.False(Shown(thumbnail) || Clickable(thumbnail));
		Assert.True(Shown(closeUp) && Clickable(closeUp));
		Engine.Click(closeUp);
		Assert.False(Shown(closeUp) || Clickable(closeUp));
		Engine.Click(enabler);
		// The enabler turns only the collider back on, so the close-up takes clicks again while
		// staying hidden.
		Assert.True(Clickable(closeUp) && !Shown(closeUp));

		GameObject[] pointers = Group("dossierpointeur", 1, 3, true);
		GameObject place = Obj("lieu", 3, 3);
		Add<ShowPointerOnClick>(place, s => { s.dossierpointeur = pointers[0]; s.pointeur = pointers[2]; });
		Engine.Click(place);
		Assert.True(Shown(pointers[2]));
		// The whole group starts shown. The click leaves only the chosen pointer child shown and
		// hides the parent and the other child.
		Assert.False(Shown(pointers[0]) || Shown(pointers[1]));

		TextMesh explanation = Text("textexplic");
		GameObject background = Obj("fond", 5, 3), icon1 = Obj("icone1", 0, -4, false), icon2 = Obj("icone2", 1, -4, false);
		Add<findebutrechpos>(background, s => { s.textexplic = explanation; s.fondcollider = background; s.icone1 = icon1; s.icone2 = icon2; });
		Engine.Click(background);
		Assert.False(Shown(explanation) || Shown(icon1) || Shown(icon2) || Shown(background) || Clickable(background));

		GameObject group = Group("groupe", -5, 0, true)[0], hide = Obj("cacher", -3, 0), show = Obj("montrer", -1, 0);
		Add<mousedisablechildrenrendere>(hide, s => s.objetparent = group);
		Add<mouseenablechildrenrendere1>(show, s => s.objetparent = group);
		Engine.Click(hide);
		AllShown(false, group);
		Engine.Click(show);
		AllShown(true, group);

		GameObject atStart = Group("debut", 3, 0, false)[0];
		// The group starts hidden. After the first frame, this start script has every renderer in
		// the group shown.
		Add<disabledchildrenstart>(atStart);
		Engine.Frame();
		AllShown(true, atStart);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J19_history_panel_opens_closes_and_its_bar_slides_down_and_up()
	{
		GameObject panel = Hidden("barreinfohistorique", 0, 0), photo = Hidden("photo", 3, -2), closeUp = Obj("imagegrosplan", -3, -2);
		GameObject button = Obj("boutonhistoire", 5, 4), cover = Obj("barrecache", 0, 4, false);
		TextMesh[] texts = { Text("titretexte"), Text("titrebarre"), Text("texte1"), Text("texte2") };
		foreach (TextMesh t in texts) t.renderer.enabled = false;
		TextMesh topTitle = Text("titrebarrehaut");
		Add<disparitionbarreinfohistorique>(panel, s => s.imagegrosplan = closeUp);
		// The opening script on the button and the closing script on the panel get the same links,
		// handled as dynamic because they share field names but no type.
		foreach (dynamic s in new Component[] { Add<ShowHistoryPanel>(button), panel.GetComponent<disparitionbarreinfohistorique>() })
		{
			s.barreinfohistorique = panel; s.titretexte = texts[0]; s.titrebarre = texts[1]; s.texte1 = texts[2]; s.texte2 = texts[3];
			s.photo = photo; s.titrebarrehaut = topTitle; s.barrecache = cover;
		}
		Engine.Click(button);
		Assert.True(Shown(panel) && Clickable(panel) && Shown(photo) && Clickable(photo));
		Assert.All(texts, t => Assert.True(Shown(t)));
		Assert.False(Shown(topTitle) || Shown(cover));
		Engine.Click(panel);
		Assert.False(Shown(panel) || Clickable(panel) || Shown(photo) || Clickable(photo) || Shown(closeUp) || Clickable(closeUp));
		Assert.All(texts, t => Assert.False(Shown(t)));
		// Closing the panel hides all it opened plus the close-up, and shows the top title and the
		// cover.
		Assert.True(Shown(topTitle) && Shown(cover));

		GameObject state = Flag(Color.red), bar = Obj("barreinfo", 0, 3, false), slider = Obj("flechebarre", -5, 4), picture = Obj("photogrosplan", -5, -4);
		Add<barreinfohistorique>(slider, s => { s.testbarreinfo = state; s.barreinfo = bar; s.photogrosplan = picture; });
		Engine.Frame();
		Engine.Click(slider);
		Assert.True(Green(state));
		// The bar starts at y 3. Half a second after the click it is between 0 and 0.5. By 2.1 s
		// it rests at y -2.5.
		Engine.Seconds(0.5f);
		Assert.InRange(bar.transform.position.y, 0f, 0.5f);
		Engine.Seconds(1.6f);
		Assert.Equal(new Vector3(0, -2.5f, 0), bar.transform.position);
		// The second click sets the flag back, hides the photo and sends the bar up, which reaches
		// y 3 again within 1.1 s.
		Engine.Click(slider);
		Assert.False(Green(state) || Shown(picture) || Clickable(picture));
		Engine.Seconds(1.1f);
		Assert.Equal(new Vector3(0, 3, 0), bar.transform.position);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// Set by Map and WalkIntoYearZone callers and read by the map tests, so each map test must
	/// call Map first.
	/// </summary>
	GameObject nextMap, oldMap, passed, next;
	GameObject[] countries, tests, pins;
	TextMesh warning;

	// The map step: countries are pinned in turn; one out of turn shows a warning.
	void Map()
	{
		GameObject start = Flag(Color.green);
		passed = Flag(Color.red);
		tests = new[] { Flag(Color.red), Flag(Color.red), Flag(Color.red) };
		pins = Row("punaise", 4, false, 3);
		countries = Row("pays", 2, true, 3);
		warning = Text("textebas");
		warning.renderer.enabled = false;
		for (int i = 0; i < 3; i++)
		{
			// Country i may be pinned once the previous country's test is green (the start flag
			// for the first) and its own is red. The "pasbonne" pair describes the out-of-turn
			// case that shows the warning. For the second country that is a green start and a red
			// first test.
			Add<payspunaise>(countries[i], s =>
			{
				s.punaise = pins[i]; s.testpays = tests[i]; s.textebas = warning; s.message = "Pas encore";
				s.conditionavant = i == 0 ? start : tests[i - 1]; s.conditionapres = tests[i];
				s.conditionavantpasbonne = start; s.conditionaprespasbonne = i == 0 ? start : tests[i - 1];
			});
		}
		oldMap = Obj("carte1914", 0, 0, false);
		nextMap = Obj("carte1915", 0, 0, false);
		nextMap.renderer.enabled = false;
		next = Hidden("flechesuivant", 5, 4);
		// The rule watches the three tests. Once all are green it hides the pins, shows the next
		// map and the arrow, sets the passage flag green and cross-fades the old map into the new
		// one.
		Add<reglecarte>(Obj("regle", 0, 0, false), s =>
		{
			s.testpays1 = tests[0]; s.testpays2 = tests[1]; s.testpays3 = tests[2]; s.punaise1 = pins[0]; s.punaise2 = pins[1]; s.punaise3 = pins[2];
			s.imageavant = oldMap; s.imagesuivante = nextMap; s.testdepassage = passed; s.flechesuivant = next;
		});
	}

	// A helmet with the tag given walks (deplacementperso) into a year zone; returns the zone's folder.
	static GameObject[] WalkIntoYearZone(GameObject map, Texture year, string tag)
	{
		GameObject[] folder = Group("dossier1914", 4, 3, false);
		GameObject zone = Obj("zone", 4, -3), helmet = Obj("casque", 0, -3);
		// The trigger box is 12 deep in z, deep enough to meet the helmet, which ends its walk at
		// z 5.
		zone.collider.isTrigger = true;
		zone.collider.size = new Vector3(2, 2, 12);
		Add<cartepassageannee>(zone, s => { s.carte = map; s.texture = year; s.dossierannee = folder[0]; });
		// The exit and collider scripts all point at the same year folder as the passage script.
		foreach (Type type in new[] { typeof(carteexit), typeof(enablecolliderchildren), typeof(disablecolliderchildren) })
			((dynamic)zone.AddComponent(type)).dossierannee = folder[0];
		helmet.tag = tag;
		Add<deplacementperso>(helmet, s => s.casque = helmet);
		Walk(zone);
		Assert.Equal(new Vector3(4, -3, 5), helmet.transform.position);
		return folder;
	}

	static void Walk(GameObject to)
	{
		// A single began touch at the zone's screen point, then 1.1 s for the walk to finish.
		Engine.Touch(new Touch { position = Engine.ScreenPoint(to), phase = TouchPhase.Began });
		Engine.Seconds(1.1f);
	}

	[Fact]
	public void J20_countries_pinned_in_turn_cross_fade_the_map_and_year_zones_open_for_the_Player()
	{
		Map();
		for (int i = 0; i < 3; i++)
		{
			Engine.Click(countries[i]);
			Assert.True(Shown(pins[i]) && Green(tests[i]));
		}
		Assert.False(Shown(warning) || Shown(nextMap));
		// The pins show at once on each click, but the map rule reacts only on the next frame.
		Engine.Frame();
		Assert.True(Shown(nextMap) && Shown(next) && Clickable(next) && Green(passed));
		Assert.All(pins, p => Assert.False(Shown(p)));
		Engine.Seconds(1);
		// One second into the cross-fade the new map is about half opaque. At 2.1 s the old map is
		// nearly clear and the new one nearly solid.
		Assert.InRange(nextMap.renderer.material.color.a, 0.4f, 0.6f);
		Engine.Seconds(1.1f);
		Assert.InRange(oldMap.renderer.material.color.a, 0f, 0.02f);
		Assert.InRange(nextMap.renderer.material.color.a, 0.98f, 1f);

		Texture year = new Texture();
		GameObject[] folder = WalkIntoYearZone(nextMap, year, "Player");
		AllShown(true, folder[0]);
		Assert.True(Clickable(folder[1]) && Clickable(folder[2]));
		Assert.Same(year, nextMap.renderer.material.mainTexture);
		// Walking away from the zone leaves the trigger, which hides the folder again and turns
		// its colliders off.
		Walk(countries[0]);
		AllShown(false, folder[0]);
		Assert.False(Clickable(folder[1]) || Clickable(folder[2]));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J20_a_country_out_of_turn_warns_for_two_seconds_and_pins_nothing()
	{
		Map();
		// Clicking the second country first fails its turn, because the first test is still red.
		// The warning shows "Pas encore" and nothing is pinned.
		Engine.Click(countries[1]);
		Assert.True(Shown(warning) && warning.text == "Pas encore");
		Assert.False(Shown(pins[1]) || Green(tests[1]));
		Engine.Seconds(1.9f);
		Assert.True(Shown(warning));
		// The warning is still up at 1.9 s and gone at 2.1 s, so it lasts about two seconds.
		Engine.Seconds(0.2f);
		Assert.False(Shown(warning));
		Engine.Click(countries[0]);
		Engine.Click(countries[2]);
		// Skipping the second country after pinning the first shows the warning again. Two frames
		// later the third country is still unpinned and the map has not changed.
		Engine.Frames(2);
		Assert.True(Shown(warning));
		Assert.False(Shown(pins[2]) || Green(tests[2]) || Shown(nextMap) || Green(passed));
	}

	[Fact]
	public void J20_a_year_zone_opens_only_for_the_Player()
	{
		GameObject map = Obj("carte", 0, 0, false);
		// The helmet is untagged, so entering the zone must leave the folder hidden and
		// unclickable and the map's texture unset.
		GameObject[] folder = WalkIntoYearZone(map, new Texture(), "Untagged");
		AllShown(false, folder[0]);
		Assert.False(Clickable(folder[1]));
		Assert.Null(map.renderer.material.mainTexture);
	}
}

/*
 * Checks the step, inventory and message scripts through a simulated engine, with coloured flag
 * objects standing for step state. The gate, message and counter tests expect the scripts to act
 * when conditionavant is green and conditionapres is red. The builders keep what they create in
 * instance fields such as slot, box, steps, shown, texts and words, and later assertions read
 * them. Targets has to run before UseOnHatch, whose script reads slot, box and steps[0]. Textures
 * are separate instances compared by reference, so each check tells exactly which texture a script
 * assigned.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class StepTests : Play
{
	/// <summary>
	/// One instance per role; since Picture results are compared by reference, two roles sharing
	/// one instance could not be told apart.
	/// </summary>
	readonly Texture held = new Texture(), inBox = new Texture(), outBox = new Texture(), noItem = new Texture(), posture = new Texture(), openDoor = new Texture(), burnt = new Texture(), standing = new Texture();
	GameObject slot, box, character, soldier, door, fire, passage;
	GameObject[] steps, shown;
	TextMesh words;
	TextMesh[] texts;

	static GameObject Hidden(string name, float x = 0, float y = 0)
	{
		GameObject o = Obj(name, x, y);
		o.renderer.enabled = false;
		o.collider.enabled = false;
		return o;
	}

	// Background, image, image2, image3, arrow.
	static GameObject[] View() { return new[] { Hidden("fond"), Hidden("image"), Hidden("image2"), Hidden("image3"), Hidden("fleche") }; }
	static bool Open(GameObject o) { return Shown(o) && Clickable(o); }
	/// <summary>
	/// Null until a script assigns a texture, which the gate tests use as the off state.
	/// </summary>
	static Texture Picture(GameObject o) { return o.renderer.material.mainTexture; }

	// A finger at world point (x, y).
	static Touch At(float x, float y, TouchPhase phase) { return new Touch { position = new Vector2(512 + x * 76.8f, 384 + y * 76.8f), phase = phase }; }

	static GameObject[] Gates(GameObject before, GameObject after)
	{
		// The door, image and poster all read the same pair of flags; only the image starts
		// hidden.
		GameObject[] o = { Obj("porte", -3, 0), Obj("image"), Obj("affiche") };
		o[1].renderer.enabled = false;
		Add<ColliderGate>(o[0], s => { s.conditionavant = before; s.conditionapres = after; });
		Add<ConditionalVisibility>(o[1], s => { s.conditionavant = before; s.conditionapres = after; });
		Add<ConditionalTextureSwap>(o[2], s => { s.conditionavant = before; s.conditionapres = after; s.texture = new Texture(); });
		return o;
	}

	// Latches on the first two, three and five markers; the cutscene.
	static GameObject[] Latches(GameObject[] m)
	{
		// The five-marker latch and the cutscene script share o[2], while o[3] is the cutscene
		// object itself, created hidden.
		GameObject[] o = { Obj("deux"), Obj("trois"), Obj("cinq"), Hidden("cutscene") };
		Add<objetsnecessaireramasse>(o[0], s => { s.testobjet1 = m[0]; s.testobjet2 = m[1]; });
		Add<testsitroisobjets>(o[1], s => { s.testobjet1 = m[0]; s.testobjet2 = m[1]; s.testobjet3 = m[2]; });
		Add<testobjetsmultramases>(o[2], s => { s.testobjet1 = m[0]; s.testobjet2 = m[1]; s.testobjet3 = m[2]; s.testobjet4 = m[3]; s.testobjet5 = m[4]; });
		Add<objectifrecherchepos>(o[2], s => { s.test1 = m[0]; s.test2 = m[1]; s.test3 = m[2]; s.test4 = m[3]; s.test5 = m[4]; s.cutscene = o[3]; });
		return o;
	}

	// The message scripts on buttons at height y.
	GameObject[] Messages(GameObject before, GameObject after, float y)
	{
		shown = View();
		character = Obj("perso");
		texts = new TextMesh[4];
		for (int i = 0; i < 4; i++) { texts[i] = Text("texte"); texts[i].renderer.enabled = false; }
		// The buttons sit at x -3, -1, 1 and 3 at the given height, so a second call with another
		// y does not overlap the first.
		GameObject[] buttons = { Obj("bulle", -3, y), Obj("bas", -1, y), Obj("temporaire", 1, y), Obj("parole", 3, y) };
		// The bubble reveal uses shown 0, 1, 2 and 4; the speech trigger uses shown 3 and swaps
		// the character between posture and standing.
		Add<ConditionalBubbleReveal>(buttons[0], s => { s.conditionavant = before; s.conditionapres = after; s.fond = shown[0]; s.image = shown[1]; s.bulle = shown[2]; s.texte = texts[0]; s.flechesuivant = shown[4]; s.message = "Bonjour"; s.messageanglais = "Hello"; });
		Add<BottomMessageDisplay>(buttons[1], s => { s.conditionavant = before; s.conditionapres = after; s.textebas = texts[1]; s.message = "Bonjour"; s.messageanglais = "Hello"; });
		Add<messagetemporaire>(buttons[2], s => { s.conditionavant = before; s.conditionapres = after; s.textebas = texts[2]; s.message = "Bonjour"; s.messageanglais = "Hello"; });
		Add<SpeechTrigger>(buttons[3], s => { s.conditionavant = before; s.conditionapres = after; s.textebulle = texts[3]; s.message = "Bonjour"; s.messageanglais = "Hello"; s.bulleperso = shown[3]; s.persopositionachanger = character; s.texture1 = posture; s.textureinitiale = standing; });
		return buttons;
	}

	// The inventory after a pickup; a character, door and fire to use the item on.
	void Targets(Texture boxPicture, GameObject key)
	{
		slot = Obj("emplacement", -4, -4, false);
		box = Obj("case", -2, -4, false);
		// The slot shows the held texture and the box shows boxPicture. The soldier acts in the
		// first J15 test, where the box shows inBox, and not in the second, which passes a fresh
		// texture.
		slot.renderer.material.mainTexture = held;
		box.renderer.material.mainTexture = boxPicture;
		// The hatch, soldier, door and fire mark steps[0] to steps[3] in that order.
		steps = new[] { Flag(Color.red), Flag(Color.red), Flag(Color.red), Flag(Color.red) };
		soldier = Obj("soldat", 1, 3); door = Obj("porte", 3, 3); fire = Obj("feu", 5, 3); passage = Hidden("passage", 3, 1);
		shown = View();
		words = Text("texte");
		words.renderer.enabled = false;
		Add<InventoryCheckTrigger>(soldier, s => { s.persopostureachanger = soldier; s.texturenouvelleposition = posture; s.image2 = shown[2]; s.bulleperso = shown[1]; s.textebulle = words; s.fondflechesuivant = shown[4]; s.emplacementinventaire = slot; s.objetdansinventaire = held; s.casetestinventaire = box; s.dedanscasetestinventaire = inBox; s.pasdedanscasetestinventaire = outBox; s.testpassage = steps[1]; s.message = "Merci"; s.messageanglais = "Thanks"; });
		// The door acts only while the key flag is green; then it is expected to show openDoor,
		// set box and slot to noItem and make the passage clickable.
		Add<DoorOpener>(door, s => { s.porteaouvrir = door; s.textureporteouverte = openDoor; s.testpassage = steps[2]; s.testcle = key; s.emplacementinventaire = slot; s.objetpasdansinventaire = noItem; s.casetestinventaire = box; s.pasdedanscasetestinventaire = noItem; s.colliderporteouverte = passage; });
		Add<utiliserobjet>(fire, s => { s.testpassage = steps[3]; s.emplacementinventaire = slot; s.nouvelletexture = burnt; s.objetchangertexture = fire; s.conditionobjet = key; });
	}

	// Clicks a hatch that the item or the step opens.
	GameObject[] UseOnHatch(GameObject hatch, GameObject before, GameObject after, GameObject back)
	{
		// The click goes out without a frame, so the assertions see what the script did on that
		// click alone.
		GameObject[] view = View();
		Add<utiliserobjetopen>(hatch, s => { s.conditionavant = before; s.conditionapres = after; s.fond = view[0]; s.image = view[1]; s.image2 = view[2]; s.image3 = view[3]; s.flechesuivant = view[4]; s.emplacementinventaire = slot; s.objetdansinventaire = held; s.casetestinventaire = box; s.dedanscasetestinventaire = inBox; s.objetorigine = hatch; s.flecheavant = back; s.testpassage = steps[0]; });
		Engine.Click(hatch);
		return view;
	}

	// A finger takes the item (layer 8) at (1, -3), to drop on the drain (layer 9) at (0, -3).
	static GameObject Drain(GameObject[] view)
	{
		// The item is on layer 8 at (1, -3) and the drain on layer 9 at (0, -3); the Began touch
		// lands on the item.
		GameObject item = Obj("objet", 1, -3), drain = Obj("egout", 0, -3);
		item.layer = 8;
		drain.layer = 9;
		Add<useobjectraucast>(drain, s => { s.objectinventaire = item; s.layerobjet = 1 << 8; s.boucheegoutlayer = 1 << 9; s.fond = view[0]; s.image = view[1]; s.image2 = view[2]; s.image3 = view[3]; s.flechesuivant = view[4]; });
		Engine.Touch(At(1, -3, TouchPhase.Began));
		Engine.Frame();
		return item;
	}

	TextMesh Counter(GameObject after, int pieces, GameObject step)
	{
		TextMesh score = Text("score");
		// Replaces slot and box, so after two calls they refer to the second counter's objects.
		slot = Hidden("emplacement", 0, -4);
		box = Hidden("case", 2, -4);
		// conditionavant is always green, so whether the step is active depends only on the after
		// flag passed in.
		Add<scoremanager>(Obj("boisscoremanager"), s => { s.nbdebois = pieces; s.textescore = score; s.conditionavant = Flag(Color.green); s.conditionapres = after; s.testpassage = step; s.emplacementinventaire = slot; s.objetinventaire = held; s.casetestinventaire = box; s.message = "Bois : "; s.messageanglais = "Wood: "; });
		return score;
	}

	[Fact]
	public void J12_step_flags_open_show_and_swap_during_the_step_and_latches_turn_green()
	{
		GameObject before = Obj("avant"), after = Obj("apres", 5, -3), chest = Obj("coffre", -3, -3);
		Add<GreenMaterialColor>(before);
		Add<RedOnStart>(after);
		Add<ClickTurnsGreen>(after);
		GameObject[] gated = Gates(before, after), found = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			found[i] = Obj("repere", 2 * i - 4, 3);
			// Markers 0 and 1 use couleutdebut and the rest use RedOnStart; the first frame
			// expects all five red either way.
			if (i < 2) Add<couleutdebut>(found[i]); else Add<RedOnStart>(found[i]);
			Add<ClickTurnsGreen>(found[i]);
		}
		Add<activerapartirde>(chest, s => { s.objetaactive = chest; s.testnecessaire = found[0]; });
		GameObject[] latches = Latches(found);
		Engine.Frame();
		Assert.True(Green(before) && found.Concat(new[] { after }).All(o => o.renderer.material.color == Color.red));
		Assert.True(Clickable(gated[0]) && Shown(gated[1]) && !Clickable(gated[1]) && !Clickable(chest) && Picture(gated[2]) != null);
		// Two clicks and a frame turn latch two green; latch three also needs found[2], and the
		// five-marker latch and the cutscene wait for all five.
		Engine.Click(found[0]);
		Engine.Click(found[1]);
		Engine.Frame();
		Assert.True(Green(latches[0]) && !Green(latches[1]) && Clickable(chest));
		Engine.Click(found[2]);
		Engine.Click(found[3]);
		Engine.Frame();
		Assert.True(Green(latches[1]) && !Green(latches[2]) && !Shown(latches[3]));
		Engine.Click(found[4]);
		Engine.Frame();
		Assert.True(Green(latches[2]) && Open(latches[3]));
		// Turning after green ends the step: the door loses its collider while the image stays
		// shown.
		Engine.Click(after);
		Engine.Frame();
		Assert.True(!Clickable(gated[0]) && Shown(gated[1]));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J12_gates_need_green_before_and_red_after_and_latches_need_every_input()
	{
		// Flags that are both red or both green are outside the step, so no gated effect appears.
		foreach (Color color in new[] { Color.red, Color.green })
		{
			GameObject[] gated = Gates(Flag(color), Flag(color));
			Engine.Frame();
			Assert.False(Clickable(gated[0]) || Shown(gated[1]) || Clickable(gated[1]) || Picture(gated[2]) != null);
		}
		for (int red = 0; red < 5; red++)
		{
			GameObject[] markers = new GameObject[5];
			// Each round has exactly one red marker: with red = 2, markers 0 and 1 are green, so
			// latch two turns green and latch three does not.
			for (int i = 0; i < 5; i++) markers[i] = Flag(i == red ? Color.red : Color.green);
			GameObject[] latches = Latches(markers);
			Engine.Frame();
			Assert.Equal(red > 1, Green(latches[0]));
			Assert.Equal(red > 2, Green(latches[1]));
			Assert.False(Green(latches[2]) || Shown(latches[3]) || Clickable(latches[3]));
		}
	}

	[Fact]
	public void J13_messages_and_bubbles_show_during_the_step_some_for_three_seconds()
	{
		PlayerPrefs.SetInt("choixlangue", 1);
		GameObject[] buttons = Messages(Flag(Color.green), Flag(Color.red), 3);
		Engine.Frame();
		foreach (GameObject button in buttons) Engine.Click(button);
		Assert.True(Open(shown[0]) && Open(shown[1]) && Open(shown[4]) && Shown(shown[2]) && Shown(shown[3]) && Picture(character) == posture);
		Assert.All(texts, t => Assert.True(Shown(t) && t.text == "Bonjour"));
		// 2.9 seconds keeps every text. Another 0.2, 3.1 in all, hides the three timed texts and
		// the speech bubble and restores the standing texture, while the bubble reveal stays.
		Engine.Seconds(2.9f);
		Assert.All(texts, t => Assert.True(Shown(t)));
		Engine.Seconds(0.2f);
		Assert.True(Shown(texts[0]) && Shown(shown[2]) && Picture(character) == standing);
		Assert.False(Shown(texts[1]) || Shown(texts[2]) || Shown(texts[3]) || Shown(shown[3]));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J13_messages_wait_for_the_step_and_follow_the_language()
	{
		// Both flags green means the step is over, so the clicks show nothing and the character's
		// texture stays null.
		GameObject[] buttons = Messages(Flag(Color.green), Flag(Color.green), 3);
		Engine.Frame();
		foreach (GameObject button in buttons) Engine.Click(button);
		Assert.False(shown.Any(Shown) || texts.Any(Shown) || Picture(character) != null);
		buttons = Messages(Flag(Color.green), Flag(Color.red), -3);
		Engine.Frame();
		foreach (GameObject button in buttons) Engine.Click(button);
		Assert.All(texts, t => Assert.True(Shown(t)));
		// With choixlangue not set in this test, only the temporary message is expected to carry
		// text; the other three are shown with empty text.
		Assert.Equal(new[] { "", "", "Bonjour", "" }, texts.Select(t => t.text));
		// After 3.1 seconds the language switches to 2 and every button is clicked again; each
		// text is now expected to read Hello.
		Engine.Seconds(3.1f);
		PlayerPrefs.SetInt("choixlangue", 2);
		foreach (GameObject button in buttons) Engine.Click(button);
		Assert.All(texts, t => Assert.Equal("Hello", t.text));
	}

	[Fact]
	public void J14_picking_up_fills_a_slot_with_particles_and_sound_and_clicks_change_textures()
	{
		Texture selected = new Texture();
		GameObject helmet = Obj("casque", -3, 0), step = Flag(Color.red), sparks = Obj("emetteur"), poster = Obj("affiche"), button = Obj("bouton", 3, 0);
		GameObject[] others = { Obj("case2"), Obj("case3") };
		slot = Hidden("emplacement", 0, -4);
		box = Hidden("case", 2, -4);
		AudioClip clip = new AudioClip();
		helmet.AddComponent<AudioSource>();
		sparks.AddComponent<ParticleEmitter>();
		// One click on the helmet drives the whole pickup: the helmet hides and loses its
		// collider, slot and box fill, the step turns green, the sparks start and audio1 plays
		// once.
		Add<ramasserobjet>(helmet, s => { s.objetscene = helmet; s.emplacementinventaire = slot; s.objetinventaire = held; s.casetestinventaire = box; s.dedanscasetestinventaire = inBox; s.testpassage = step; s.objetemetteur = sparks; s.audio1 = clip; });
		Add<InventorySlotSelector>(box, s => { s.zoneinventaire1 = box; s.zoneinventaire2 = others[0]; s.zoneinventaire3 = others[1]; s.texturededans = inBox; s.textureselectionne = selected; });
		Add<ChangeTextureOnClick>(button, s => { s.objettexture = poster; s.texture = selected; });
		Add<changementtextureclick>(button, s => { s.persopositionachanger = helmet; s.textureperso = posture; });
		Engine.Frame();
		Assert.False(sparks.particleEmitter.emit);
		Engine.Click(helmet);
		Assert.True(!Shown(helmet) && !Clickable(helmet) && !Clickable(slot) && Shown(slot) && Open(box) && Green(step) && sparks.particleEmitter.emit && Picture(slot) == held && Picture(box) == inBox);
		Assert.Same(clip, Assert.Single(helmet.audio.played));
		Engine.Seconds(0.5f);
		Assert.False(sparks.particleEmitter.emit);
		// Selecting the box gives it the selected texture and resets the other two slots to inBox.
		Engine.Click(box);
		Assert.Same(selected, Picture(box));
		Assert.All(others, o => Assert.Same(inBox, Picture(o)));
		// Both texture scripts sit on one button, and both respond to a single click.
		Engine.Click(button);
		Assert.True(Picture(poster) == selected && Picture(helmet) == posture);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J15_using_an_inventory_object_reveals_the_next_view_and_marks_the_step_done()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		Targets(inBox, Flag(Color.green));
		GameObject red = Flag(Color.red), hatch = Obj("trappe", -5, 3), back = Obj("flecheavant", -5, 1);
		// Both hatch flags are red, yet the hatch opens and marks steps[0]; in the second J15 test
		// it stays shut with both flags green and opens with green before and red after.
		GameObject[] view = UseOnHatch(hatch, red, red, back);
		Assert.True(view.All(Shown) && Open(view[0]) && Open(view[2]) && Open(view[3]) && Open(view[4]) && Green(steps[0]));
		Assert.False(Shown(hatch) || Clickable(hatch) || Shown(back) || Clickable(back));
		// The soldier acts because the box shows inBox: it marks steps[1], shows Thanks and swaps
		// the box to outBox.
		Engine.Click(soldier);
		Assert.True(Open(shown[4]) && Shown(shown[2]) && Shown(shown[1]) && Shown(words) && Green(steps[1]) && words.text == "Thanks" && Picture(soldier) == posture && Picture(box) == outBox);
		Engine.Click(door);
		Assert.True(Green(steps[2]) && Clickable(passage) && Picture(door) == openDoor && Picture(box) == noItem && Picture(slot) == noItem);
		Engine.Click(fire);
		Assert.True(Green(steps[3]) && !Clickable(fire) && !Shown(slot) && Picture(fire) == burnt);
		view = View();
		GameObject item = Drain(view);
		// Moving to 0.6 drags the item under the finger at z -0.5; releasing over the drain at 0.3
		// returns it to (1, -3, 0) and opens the view.
		Engine.Touch(At(0.6f, -3, TouchPhase.Moved));
		Engine.Frame();
		Assert.Equal(new Vector3(0.6f, -3, -0.5f), item.transform.position);
		Engine.Touch(At(0.3f, -3, TouchPhase.Ended));
		Engine.Frame();
		Assert.Equal(new Vector3(1, -3, 0), item.transform.position);
		Assert.True(view.All(Shown) && Open(view[0]) && Open(view[4]));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J15_inventory_objects_do_nothing_without_the_item_the_key_or_the_target()
	{
		Targets(new Texture(), Flag(Color.red));
		GameObject back = Obj("flecheavant", -5, 1);
		Assert.False(Shown(UseOnHatch(Obj("trappe", -5, 3), Flag(Color.green), Flag(Color.green), back)[0]));
		Engine.Click(soldier);
		Engine.Click(door);
		Engine.Click(fire);
		// With a fresh box texture and a red key, the soldier, door and fire change nothing.
		Assert.False(steps.Any(Green) || Shown(shown[4]) || Clickable(passage) || Picture(door) != null || !Clickable(fire) || !Shown(slot) || !Shown(back));
		Assert.True(Open(UseOnHatch(Obj("trappe", -3, 3), Flag(Color.green), Flag(Color.red), back)[0]) && Green(steps[0]));
		GameObject[] view = View();
		GameObject item = Drain(view);
		// Released at 1.3, away from the drain, the item returns and the view stays hidden.
		Engine.Touch(At(1.3f, -3, TouchPhase.Ended));
		Engine.Frame();
		Assert.Equal(new Vector3(1, -3, 0), item.transform.position);
		Assert.DoesNotContain(view, o => Shown(o));
	}

	[Fact]
	public void J16_each_piece_of_wood_lowers_the_counter_and_at_zero_the_item_goes_to_the_inventory()
	{
		PlayerPrefs.SetInt("choixlangue", 1);
		GameObject step = Flag(Color.red), sparks = Obj("emetteur"), letter = Obj("lettre", 4, -2), marker = Flag(Color.red);
		TextMesh score = Counter(Flag(Color.red), 2, step), label = Text("nom");
		GameObject[] pieces = { Obj("bois", -2, 2), Obj("bois", 2, 2), letter };
		AudioClip crack = new AudioClip();
		foreach (GameObject piece in pieces) piece.AddComponent<AudioSource>();
		sparks.AddComponent<ParticleEmitter>();
		for (int i = 0; i < 2; i++) Add<recupereunobjet>(pieces[i], s => { s.objetemetteur = sparks; s.audio1 = crack; });
		Add<rmasserobjetmultiples>(letter, s => { s.objetscene = letter; s.testobjet = marker; s.objetemetteur = sparks; s.texteobjet = label; s.audio1 = crack; });
		Engine.Frame();
		Assert.True(Shown(score) && score.text == "Bois : 2");
		Engine.Click(pieces[0]);
		Assert.True(!Shown(pieces[0]) && !Clickable(pieces[0]) && sparks.particleEmitter.emit);
		// The score text updates on the frame after the click, not during it.
		Engine.Frame();
		Assert.True(score.text == "Bois : 1" && !Green(step) && !Shown(slot));
		Engine.Click(pieces[1]);
		Engine.Frame();
		// At zero the counter hides, the held item goes to the slot and the step turns green.
		Assert.True(!Shown(score) && Green(step) && Shown(slot) && !Clickable(slot) && Open(box) && Picture(slot) == held);
		Engine.Seconds(0.5f);
		Assert.False(sparks.particleEmitter.emit);
		Engine.Click(letter);
		// The letter turns its marker green and colours the label red.
		Assert.True(!Shown(letter) && Green(marker) && sparks.particleEmitter.emit && label.renderer.material.color == Color.red);
		Assert.All(pieces, o => Assert.Same(crack, Assert.Single(o.audio.played)));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J16_the_counter_shows_only_during_the_step_in_the_chosen_language()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		GameObject step = Flag(Color.red);
		// during counts 1 inside the step. outside gets a green after flag and 0 pieces, and even
		// at zero it must not mark its step or show its slot; the slot field now holds outside's
		// slot.
		TextMesh during = Counter(Flag(Color.red), 1, Flag(Color.red)), outside = Counter(Flag(Color.green), 0, step);
		Engine.Frame();
		Assert.False(Shown(outside) || Green(step) || Shown(slot));
		Assert.True(Shown(during) && during.text == "Wood: 1");
	}
}

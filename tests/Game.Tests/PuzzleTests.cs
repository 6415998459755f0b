/*
 * Drives the puzzle scene scripts through a simulated engine: each test builds objects, attaches
 * the scene components with their fields set, feeds clicks, touches, typed text, frames or
 * seconds, and asserts on visibility, colour, position, rotation, text and played sounds. The
 * builders store what they create in instance fields, so a test must call its builder before any
 * assertion reads those fields. Fixed coordinates let a tap or finger land on a chosen object.
 * Tests that set choixlangue to 2 expect the messageanglais text, and those that set 1 expect the
 * message text.
 */
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class PuzzleTests : Play
{
	// Taps per cube (cube1, 3, 5, 8, 9, 13, 15, 16, 17, 18) from 0 degrees to the winning pattern.
	static readonly int[] winningTurns = { 0, 0, 0, 2, 3, 2, 1, 0, 0, 2 };
	/// <summary>
	/// Index i sits in column i % 5 - 2 and row i / 5 - 2, so tiles[7] is at (0, -1) and tiles[17]
	/// at (0, 1).
	/// </summary>
	readonly GameObject[] tiles = new GameObject[20], slots = new GameObject[20];
	GameObject reward, bubble, cover, arrow, mark, helmet, smoke, restart;
	TextMesh caption, death;
	/// <summary>
	/// TilePuzzle and Helmet both reassign it, so it holds the source of whichever of them ran last
	/// in the test.
	/// </summary>
	AudioSource sound;

	/// <summary>
	/// Renderer and collider start off, so a later visible or clickable state can only come from
	/// the script under test.
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject o = Obj(name, 6, 4.5f);
		o.renderer.enabled = false;
		o.collider.enabled = false;
		return o;
	}

	/// <summary>
	/// Also sets z and the layer; the tests pair the layer with a mask such as 1 &lt;&lt; 8 so that
	/// a layer-filtered script finds only this object.
	/// </summary>
	static GameObject Placed(string name, float x, float y, float z, int layer = 0)
	{
		GameObject o = Obj(name, x, y);
		o.transform.position = new Vector3(x, y, z);
		o.layer = layer;
		return o;
	}

	static TextMesh HiddenText(string name)
	{
		TextMesh text = Text(name);
		text.renderer.enabled = false;
		return text;
	}

	// Sets the editor's numbered fields (tile1..tile20, pos1..pos20).
	static void Fill(object script, string field, GameObject[] objects)
	{
		for (int i = 0; i < objects.Length; i++) script.GetType().GetField(field + (i + 1)).SetValue(script, objects[i]);
	}

	static void Tap(GameObject o, int times = 1)
	{
		// One frame follows each click, so each tap is handled before the next; times 0 taps
		// nothing, as the zero entries of winningTurns need.
		for (int i = 0; i < times; i++) { Engine.Click(o); Engine.Frame(); }
	}

	static void Finger(float x, float y, TouchPhase phase, float dx = 0)
	{
		Engine.Touch(new Touch { position = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)), phase = phase, deltaPosition = new Vector2(dx, 0) });
		Engine.Frame();
	}

	void Panel()
	{
		reward = Hidden("image");
		bubble = Hidden("bulle");
		caption = HiddenText("texte");
	}

	// Twenty red tiles on a 5x4 grid of slots with tile1 and tile2 swapped; the mark shows tile1 on its slot.
	void TilePuzzle()
	{
		for (int i = 0; i < 20; i++)
		{
			slots[i] = Obj("case", i % 5 - 2, i / 5 - 2, false);
			tiles[i] = Obj("tile", i % 5 - 2, i / 5 - 2);
			tiles[i].renderer.material.color = Color.red;
		}
		// Swapping the first two tiles leaves the board one swap from solved: tiles[0] is on
		// slots[1] at (-1, -2) and tiles[1] on slots[0] at (-2, -2).
		tiles[0].transform.position = slots[1].transform.position;
		tiles[1].transform.position = slots[0].transform.position;
		// Each tile gets its own tileinverseposition holding all twenty tiles.
		foreach (GameObject tile in tiles) Fill(Add<tileinverseposition>(tile), "tile", tiles);
		Panel();
		cover = Hidden("fondtransparent");
		arrow = Hidden("flechesuivant");
		mark = Obj("marque", 0, 0, false);
		GameObject puzzle = Obj("puzzle", 0, 0, false);
		sound = puzzle.AddComponent<AudioSource>();
		PuzzleTiles script = Add<PuzzleTiles>(puzzle, s => { s.fondtransparent = cover; s.image = reward; s.bulle = bubble; s.texte = caption; s.flechesuivant = arrow; s.test = Flag(Color.red); s.audio1 = new AudioClip(); s.message = "bravo"; s.messageanglais = "well done"; });
		Fill(script, "tile", tiles);
		Fill(script, "pos", slots);
		// Watches tiles[0] against slots[0]; the tests expect the mark only once tiles[0] is back
		// on its own slot.
		Add<positiondeuxelements>(puzzle, s => { s.obj = tiles[0]; s.caseobj = slots[0]; s.test = mark; });
	}

	// Ten TileRotator cubes in a row at height y, read by a VictoryChecker while its game flag has the given colour.
	static (GameObject[] cubes, GameObject text, GameObject end) Victory(float y, Color running)
	{
		GameObject[] cubes = new GameObject[10];
		for (int i = 0; i < 10; i++) Add<TileRotator>(cubes[i] = Obj("cube", i - 4.5f, y));
		GameObject text = Hidden("textevictoire"), end = Hidden("testfin");
		// The tests expect the win text only while this flag has the running colour: green for a
		// running game, red for an idle one.
		Add<VictoryChecker>(Obj("verif", 0, 0, false), s => { s.testjeuencours = Flag(running); s.textevictoire = text; s.testfin = end; s.cube1 = cubes[0]; s.cube3 = cubes[1]; s.cube5 = cubes[2]; s.cube8 = cubes[3]; s.cube9 = cubes[4]; s.cube13 = cubes[5]; s.cube15 = cubes[6]; s.cube16 = cubes[7]; s.cube17 = cubes[8]; s.cube18 = cubes[9]; });
		return (cubes, text, end);
	}

	void PasswordScene()
	{
		Panel();
		Add<password>(Obj("code", 0, 0, false), s => { s.imagegagne = reward; s.bulle = bubble; s.texte = caption; s.message = "bravo"; s.messageanglais = "well done"; });
	}

	// A helmet that walks to the tapped point, and a danger zone on its right that kills it.
	void Helmet()
	{
		// The helmet at (0, -3, 5) and the danger zone at (4, -3, 5) share y and z, so a walk to
		// the right along y = -3 enters the trigger.
		helmet = Placed("casque", 0, -3, 5);
		smoke = Obj("fumee", 0, 0, false);
		smoke.AddComponent<ParticleEmitter>().emit = false;
		restart = Hidden("recommencer");
		death = HiddenText("mort");
		GameObject danger = Placed("danger", 4, -3, 5);
		danger.collider.isTrigger = true;
		sound = danger.AddComponent<AudioSource>();
		Add<objetentrantzonedanger>(danger, s => { s.casque = helmet; s.objetemetteur = smoke; s.audio1 = new AudioClip(); s.textemort = death; s.colliderrecommencer = restart; });
		Add<deplacementperso>(helmet, s => s.casque = helmet);
	}

	[Fact]
	public void J21_TilePuzzle_swaps_neighbours_opens_reward_and_rotated_tiles_show_win_text()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		TilePuzzle();
		var victory = Victory(3, Color.green);
		Engine.Frames(2);
		Assert.False(Shown(mark));
		Tap(tiles[0]);
		Assert.True(Green(tiles[0]));
		Assert.False(Shown(reward));
		// tiles[1] sits beside tiles[0], so this second tap swaps them, puts both on their own
		// slots and solves the board.
		Tap(tiles[1]);
		Assert.Equal(slots[0].transform.position, tiles[0].transform.position);
		Assert.Equal(slots[1].transform.position, tiles[1].transform.position);
		Assert.False(Green(tiles[0]));
		Assert.True(Shown(reward) && Shown(cover) && Clickable(cover) && Shown(arrow) && Clickable(arrow) && Shown(bubble) && Shown(caption) && Shown(mark));
		Assert.Equal("well done", caption.text);
		Engine.Frames(5);
		Assert.Single(sound.played);
		// The win text must still be hidden before each cube's taps, so it may appear only after
		// the last cube reaches its turn.
		for (int i = 0; i < 10; i++)
		{
			Assert.False(Shown(victory.text));
			Tap(victory.cubes[i], winningTurns[i]);
		}
		// cubes[4] took winningTurns[4] = 3 taps: 3 × 90 = 270.
		Assert.Equal(270f, victory.cubes[4].transform.rotation.eulerAngles.z);
		Assert.True(Shown(victory.text) && Clickable(victory.text) && Shown(victory.end));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J21_tiles_swap_only_with_the_selected_side_neighbour()
	{
		PlayerPrefs.SetInt("choixlangue", 1);
		TilePuzzle();
		Engine.Frame();
		Tap(tiles[0]);
		// tiles[0] now sits on slots[1] at (-1, -2) and tiles[7] at (0, -1), one step away
		// diagonally.
		Tap(tiles[7]); // diagonal: the selection moves, nothing swaps
		Assert.False(Green(tiles[0]));
		Tap(tiles[17]); // two slots away
		Tap(tiles[17]); // itself
		// tiles[17] at (0, 1) is two rows above tiles[7]; after it is tapped twice, the selection
		// rests on it and neither tile has moved.
		Assert.True(Green(tiles[17]) && !Green(tiles[7]));
		foreach (int i in new[] { 7, 17 }) Assert.Equal(slots[i].transform.position, tiles[i].transform.position);
		Assert.Equal(slots[1].transform.position, tiles[0].transform.position);
		Assert.False(Shown(reward) || Shown(mark));
		Tap(tiles[1]);
		Tap(tiles[0]);
		Assert.True(Shown(reward) && Shown(mark));
		Assert.Equal("bravo", caption.text);
	}

	[Fact]
	public void J21_win_text_needs_the_running_flag_and_hides_when_a_tile_turns_away()
	{
		var idle = Victory(-4, Color.red);
		var running = Victory(3, Color.green);
		Engine.Frame();
		for (int i = 0; i < 10; i++)
		{
			Tap(idle.cubes[i], winningTurns[i]);
			Tap(running.cubes[i], winningTurns[i]);
		}
		Assert.False(Shown(idle.text) || Shown(idle.end));
		Assert.True(Shown(running.text));
		// cubes[0] needs zero taps, so one tap turns it to 90 and breaks the pattern.
		Tap(running.cubes[0]);
		Assert.False(Shown(running.text));
		Assert.True(Shown(running.end) && Clickable(running.text));
		Tap(running.cubes[0], 3); // a full turn back to 0
		Assert.True(Shown(running.text));
		running.cubes[0].transform.rotation = Quaternion.Euler(0, 0, 359.8f); // at rest, read back just under 360
		Engine.Frame();
		// The checker still counts 359.8 as the winning 0.
		Assert.True(Shown(running.text));
		Tap(running.cubes[0]);
		Assert.Equal(90f, running.cubes[0].transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void J22_password_rossignol_fades_in_reward_image_bubble_and_message()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		PasswordScene();
		Engine.Frame();
		Engine.Type("rossignol");
		Engine.Frames(2);
		Assert.True(Shown(reward) && Clickable(reward) && Shown(bubble) && Shown(caption));
		Assert.Equal("well done", caption.text);
		Assert.Equal(0f, GUI.color.a);
		Assert.Equal(0f, reward.renderer.material.color.a);
		// Half a second gives an alpha near 0.5, and 1.1 seconds gives exactly 1, which fits a
		// fade of about one second that stops at full opacity.
		Engine.Seconds(0.5f);
		Assert.InRange(reward.renderer.material.color.a, 0.4f, 0.6f);
		Engine.Seconds(0.6f);
		Assert.Equal(1f, reward.renderer.material.color.a);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J22_password_rejects_mixed_case_and_partial_words_and_accepts_capitals()
	{
		PasswordScene();
		// The entries build up in the typed buffer: Rossignol, then nine backspaces and rossigno,
		// then L appended to make rossignoL; none may open the panel.
		foreach (string typed in new[] { "Rossignol", new string('\b', 9) + "rossigno", "L" })
		{
			Engine.Type(typed);
			Engine.Frames(3);
			Assert.False(Shown(reward) || Shown(bubble) || Shown(caption));
		}
		Engine.Type(new string('\b', 9) + "ROSSIGNOL");
		Engine.Frames(2);
		Assert.True(Shown(reward) && Shown(bubble));
		Assert.Equal("bravo", caption.text);
	}

	[Fact]
	public void J23_touches_drag_boxes_and_objects_pan_turn_disc_and_move_helmet_into_danger()
	{
		GameObject box = Placed("boite", -5, 3, 0, 8), zoneFlag = Flag(Color.red), zoneMark = Hidden("marqueok"), zone = Obj("position", -3, 3);
		zone.collider.isTrigger = true;
		Add<deplacementboxes>(box, s => { s.@object = box; s.layerobjet = 1 << 8; s.layerbloquant = 1 << 9; });
		Add<entrantdansposition>(zone, s => { s.testposition = zoneFlag; s.marqueok = zoneMark; });
		GameObject surface = Placed("surface", 2, 3, 1, 10), letter = Obj("lettre", 1, 3, false), wagon = Obj("wagon", 1, 1, false);
		surface.collider.size = new Vector3(4, 2, 1);
		Placed("caisse", 3, 3, 0, 11);
		Add<transportobjetboite>(surface, s => { s.@object = letter; s.raya = 1 << 10; s.objettrouve = 1 << 11; });
		Add<transportautoucher>(surface, s => { s.@object = wagon; s.essaidrag = 1 << 10; s.objettrouve = 1 << 11; });
		GameObject view = Placed("vue", -4, -1, 0, 12), disc = Placed("disque", 1, -1, -1, 13);
		Add<TouchPan>(view, s => s.raya = 1 << 12);
		Add<tournerdisque1>(disc, s => s.menu = 1 << 13);
		Engine.Frame();
		// Nine finger steps move from x = -5 to -3 in steps of 0.25: the first is Began, the rest
		// are Moved.
		for (int i = 0; i <= 8; i++) Finger(-5 + i * 0.25f, 3, i == 0 ? TouchPhase.Began : TouchPhase.Moved);
		Assert.Equal(new Vector3(-3, 3, -0.5f), box.transform.position);
		Assert.True(Green(zoneFlag) && Shown(zoneMark));
		Finger(1, 3, TouchPhase.Began);
		Finger(3, 3, TouchPhase.Moved);
		Assert.Equal(new Vector3(3, 3, -0.5f), letter.transform.position);
		Assert.Equal(new Vector3(9, 1, -0.5f), wagon.transform.position);
		Finger(3, 3, TouchPhase.Ended);
		Assert.Equal(new Vector3(9, 3, -0.5f), letter.transform.position);
		// A 100 pixel horizontal delta on the view is expected to move it 2 units right, from x -4
		// to -2.
		Finger(-4, -1, TouchPhase.Moved, 100);
		Assert.Equal(new Vector3(-2, -1, 0), view.transform.position);
		Finger(1, -1, TouchPhase.Moved, 30);
		Assert.Equal(30f, disc.transform.rotation.eulerAngles.y, 3);
		Helmet();
		GameObject shadow = Obj("ombre", 0, -4, false);
		Add<copierdeplacementx>(shadow, s => s.casque = shadow);
		Engine.Frame();
		Finger(4, -3, TouchPhase.Began);
		Engine.Seconds(0.5f);
		Assert.True(Shown(helmet));
		Engine.Seconds(0.6f);
		Assert.Equal(new Vector3(4, -3, 5), helmet.transform.position);
		Assert.Equal(new Vector3(4, -3, 0), shadow.transform.position);
		Assert.False(Shown(helmet));
		Assert.True(smoke.particleEmitter.emit && Shown(death) && Clickable(restart));
		Assert.Single(sound.played);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J23_helmet_dies_only_when_walking_into_the_danger_zone()
	{
		Helmet();
		// A 20 by 20 collider at z 10 sits behind the scene; with it in place, the walk to (-3,
		// -3) is expected to arrive without any death effect.
		Placed("sol", 0, 0, 10).collider.size = new Vector3(20, 20, 1);
		Engine.Frame();
		Finger(-3, -3, TouchPhase.Began);
		Engine.Seconds(1.1f);
		Assert.Equal(new Vector3(-3, -3, 5), helmet.transform.position);
		Assert.True(Shown(helmet));
		Assert.False(smoke.particleEmitter.emit || Shown(death) || Clickable(restart));
		Assert.Empty(sound.played);
		Finger(4, -3, TouchPhase.Began);
		Engine.Seconds(1.1f);
		Assert.False(Shown(helmet));
		Assert.Single(sound.played);
	}

	[Fact]
	public void J23_drags_ignore_blocked_resting_or_two_finger_touches_and_drops_off_target()
	{
		GameObject box = Placed("boite", -5, 3, 0, 8), blocker = Placed("bloquant", -5.2f, 3, -2, 9);
		blocker.collider.size = new Vector3(0.6f, 1, 1);
		Add<deplacementboxes>(box, s => { s.@object = box; s.layerobjet = 1 << 8; s.layerbloquant = 1 << 9; });
		GameObject surface = Placed("surface", 2, 3, 1, 10), letter = Obj("lettre", 1, 3, false), disc = Placed("disque", 1, -1, -1, 13);
		surface.collider.size = new Vector3(4, 2, 1);
		Placed("caisse", 3, 3, 0, 11);
		Add<transportobjetboite>(surface, s => { s.@object = letter; s.raya = 1 << 10; s.objettrouve = 1 << 11; });
		Add<tournerdisque1>(disc, s => s.menu = 1 << 13);
		Engine.Frame();
		// The blocker's 0.6 wide collider around x = -5.2 lies in front of the box at z -2, so
		// this Moved touch at -5.3 is expected to leave the box alone. The next touch, at -4.7, is
		// Stationary, so the box stays put again.
		Finger(-5.3f, 3, TouchPhase.Moved);
		Finger(-4.7f, 3, TouchPhase.Stationary);
		Assert.Equal(new Vector3(-5, 3, 0), box.transform.position);
		Finger(-4.7f, 3, TouchPhase.Moved);
		Assert.Equal(new Vector3(-4.7f, 3, -0.5f), box.transform.position);
		Finger(1.5f, 3.5f, TouchPhase.Moved);
		Finger(1.5f, 3.5f, TouchPhase.Ended);
		Assert.Equal(new Vector3(1.5f, 3.5f, -0.5f), letter.transform.position);
		// The same touch is sent as two fingers, and the disc must not turn.
		Touch turn = new Touch { position = Engine.ScreenPoint(disc), phase = TouchPhase.Moved, deltaPosition = new Vector2(30, 0) };
		Engine.Touch(turn, turn);
		Engine.Frame();
		Assert.Equal(0f, disc.transform.rotation.eulerAngles.y);
	}
}

/*
 * Checks progress saving and unlocking. LoadingScreen level buttons and the startniveauinapp skip
 * save niveauencours and raise niveauglobal only upward before loading, and episode tiles stay
 * padlocked until niveauglobal passes their level. A purchase button writes jeucomplet, which
 * swaps the buy and levels buttons and gates the skip. Each slideshow script fades slides on a
 * timeline, plays its sounds and loads the next level. Slideshow builds each scene by reflection
 * over the script's public fields, and Turns and Ends assert fixed points on that timeline
 * measured from Time.time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class ProgressTests : Play
{
	/// <summary>
	/// The three textures are compared by reference only, so any picture drawn or set can be told
	/// apart from the others.
	/// </summary>
	readonly Texture loading = new Texture(), episode = new Texture(), padlock = new Texture();

	// A level button of the menu (LoadingScreen) at the left.
	GameObject LevelButton(float level)
	{
		GameObject button = Obj("niveau", -2, 0);
		// The scene name is niveau followed by the level number, so the level 3 button must load
		// niveau3.
		Add<LoadingScreen>(button, s => { s.numeroniveau = level; s.levelsuivant = "niveau" + level; s.texturechargement = loading; });
		return button;
	}

	// An episode tile (cadenaepisode1) at the right, with its title and picture.
	cadenaepisode1 EpisodeTile(float level)
	{
		GameObject title = Obj("texteepisode", 2, -1, false), picture = Obj("imageepisode", 2, 1, false);
		return Add<cadenaepisode1>(Obj("episode", 2, 0), s =>
		{
			s.numeroniveau = level; s.texteepisode = title; s.imageepisode = picture;
			s.textureepisode = episode; s.texturecadenas = padlock;
		});
	}

	// A padlocked tile shows the padlock picture, hides its title and takes no clicks.
	void Padlocked(cadenaepisode1 tile, bool locked)
	{
		Assert.Equal(!locked, Clickable(tile.gameObject));
		Assert.Equal(!locked, Shown(tile.texteepisode));
		Assert.Same(locked ? padlock : episode, tile.imageepisode.renderer.material.mainTexture);
	}

	[Fact]
	public void J5_LoadingScreen_saves_level_raises_highest_and_loads_episode_opens_once_passed()
	{
		GameObject button = LevelButton(3);
		// The tile at level 2 is padlocked while nothing is saved; once the level 3 button saves 3
		// as highest, one frame must unlock it.
		cadenaepisode1 tile = EpisodeTile(2);
		Engine.Frames(2);
		Padlocked(tile, true);
		Assert.Same(button, Engine.Click(button));
		Assert.Equal("niveau3", Application.loadedLevelName);
		Assert.Equal(3f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("niveauglobal"));
		// The tile is expected to refresh on the next frame, not at the click itself.
		Engine.Frame();
		Padlocked(tile, false);
		KeyValuePair<Rect, Texture> drawn = Assert.Single(GUI.drawn);
		Assert.Same(loading, drawn.Value);
		// The loading picture is expected at x 256, y 128, the same place the menu tests check.
		Assert.Equal(256f, drawn.Key.x);
		Assert.Equal(128f, drawn.Key.y);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J5_Replaying_lower_level_keeps_highest_and_tile_stays_padlocked_at_its_own_level()
	{
		// With the highest already at 5, replaying level 2 saves 2 as current but keeps 5 as
		// highest, and the level 5 tile stays padlocked, so a tile opens only once the highest
		// level is above its own, not equal to it.
		PlayerPrefs.SetFloat("niveauglobal", 5);
		GameObject button = LevelButton(2);
		cadenaepisode1 tile = EpisodeTile(5);
		Engine.Frames(2);
		Padlocked(tile, true);
		Engine.Click(button);
		Engine.Frame();
		Assert.Equal(2f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("niveauglobal"));
		Padlocked(tile, true);
	}

	/// <summary>
	/// Shown, clickable and labelled must all agree: a button counts as offered only with all three
	/// on.
	/// </summary>
	static void Offered(GameObject button, TextMesh label, bool shown)
	{
		Assert.Equal(shown, Shown(button));
		Assert.Equal(shown, Clickable(button));
		Assert.Equal(shown, Shown(label));
	}

	// A scene whose start skips to a level (startniveauinapp).
	void Skip(float level)
	{
		// Each call adds a new skip object, so after jeucomplet changes, the test checks a freshly
		// started skip.
		Add<startniveauinapp>(Obj("saut", 0, 3, false), s => { s.numeroniveau = level; s.levelsuivant = "niveau" + level; s.texturechargement = loading; });
	}

	[Fact]
	public void J6_Buying_writes_jeucomplet_swaps_buttons_and_lets_level_skip_run()
	{
		GameObject buy = Obj("acheter", -2, 0), levels = Obj("niveaux", 2, 0);
		TextMesh buyLabel = Text("texteacheter"), levelsLabel = Text("texteniveaux");
		// numeroniveau 1 makes this button write jeucomplet 1, which the test treats as bought.
		Add<onmousechangeplayerpref>(buy, s => s.numeroniveau = 1);
		Add<rendersipasacheter>(buy, s => { s.bouton = buy; s.textebouton = buyLabel; });
		Add<renderifachete>(levels, s => { s.bouton = levels; s.textebouton = levelsLabel; });
		Engine.Frames(2);
		Offered(buy, buyLabel, true);
		Offered(levels, levelsLabel, false);
		Assert.Same(buy, Engine.Click(buy));
		Assert.Equal(1, PlayerPrefs.GetInt("jeucomplet"));
		Engine.Frame();
		Offered(buy, buyLabel, false);
		Offered(levels, levelsLabel, true);
		Skip(4);
		Engine.Frame();
		Assert.Equal("niveau4", Application.loadedLevelName);
		Assert.Equal(4f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(4f, PlayerPrefs.GetFloat("niveauglobal"));
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J6_Level_skip_and_full_game_button_stay_locked_unless_jeucomplet_is_1()
	{
		// The highest level is already 6 and the wrong button writes jeucomplet 2, so the skip
		// must neither save, draw nor load, and the buttons stay as unbought.
		PlayerPrefs.SetFloat("niveauglobal", 6);
		GameObject wrong = Obj("acheter", -2, 0), levels = Obj("niveaux", 2, 0);
		TextMesh wrongLabel = Text("texteacheter"), levelsLabel = Text("texteniveaux");
		Add<onmousechangeplayerpref>(wrong, s => s.numeroniveau = 2);
		Add<rendersipasacheter>(wrong, s => { s.bouton = wrong; s.textebouton = wrongLabel; });
		Add<renderifachete>(levels, s => { s.bouton = levels; s.textebouton = levelsLabel; });
		Skip(4);
		Engine.Frames(2);
		Assert.False(PlayerPrefs.HasKey("niveauencours"));
		Assert.Empty(GUI.drawn);
		Engine.Click(wrong);
		Skip(4);
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("jeucomplet"));
		Offered(wrong, wrongLabel, true);
		Offered(levels, levelsLabel, false);
		Assert.Equal("", Application.loadedLevelName);
		Assert.Empty(GUI.drawn);
		// Once unlocked, the skip saves its level but keeps the higher level reached.
		GameObject buy = Obj("acheter1", 0, -2);
		Add<onmousechangeplayerpref>(buy, s => s.numeroniveau = 1);
		Engine.Click(buy);
		Skip(4);
		Engine.Frame();
		Assert.Equal("niveau4", Application.loadedLevelName);
		Assert.Equal(4f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(6f, PlayerPrefs.GetFloat("niveauglobal"));
	}

	// A fresh scene wired as the editor would: a director with a sound source, an arrow animator and
	// the script; an object per GameObject or TextMesh field (all hidden but the first slide and the
	// hero, each animated, emitters off), named sounds, the loading picture, level 3 and the next
	// level "suite".
	void Slideshow(Type type)
	{
		// The reset lets one test build several slideshows in a row, each on a fresh engine state.
		Engine.Reset();
		GameObject director = Obj("director", 0, 0, false);
		director.AddComponent<AudioSource>();
		Animator arrow = director.AddComponent<Animator>();
		Component script = director.AddComponent(type);
		// Only public fields are filled: by field type first, then by name for the level number
		// and the next scene.
		foreach (FieldInfo field in type.GetFields())
		{
			object value = null;
			if (field.FieldType == typeof(GameObject))
			{
				GameObject part = Obj(field.Name, 0, 0, false);
				// Only image1 and heros start visible, so the test can see the script reveal every
				// other part.
				part.renderer.enabled = field.Name == "image1" || field.Name == "heros";
				part.AddComponent<Animation>();
				// Emitters start off, so the test can see scenebatailleverdun switch emission on
				// and off again.
				part.AddComponent<ParticleEmitter>().emit = false;
				value = part;
			}
			else if (field.FieldType == typeof(TextMesh)) value = Text(field.Name);
			else if (field.FieldType == typeof(Animator)) value = arrow;
			else if (field.FieldType == typeof(AudioClip)) value = new AudioClip { name = field.Name };
			else if (field.FieldType == typeof(Texture)) value = loading;
			else if (field.Name == "numeroniveau") value = 3f;
			else if (field.Name == "levelsuivant") value = "suite";
			// Fields of any other type keep their defaults.
			if (value != null) field.SetValue(script, value);
		}
	}

	static GameObject Part(string name) { return GameObject.Find(name); }
	static float Alpha(string name) { return Part(name).renderer.material.color.a; }
	/// <summary>
	/// The seconds to run are measured from the current Time.time, so At takes absolute times on
	/// the slideshow's clock.
	/// </summary>
	static void At(float time) { Engine.Seconds(time - Time.time); }

	// A second after a turn: the next slide shows under the previous one, half faded.
	static void Turns(float time, string previous, string next)
	{
		// Checked one second after the turn time, when the previous slide is expected to be about
		// half faded.
		At(time + 1);
		Assert.True(Shown(Part(next)));
		Assert.InRange(Alpha(previous), 0.4f, 0.6f);
	}

	// Nothing loads before the end; after it the cover is black, the sounds were played, the
	// level is saved (as the highest) with the loading picture drawn, and the next level loaded.
	void Ends(float end, string cover, bool saves, params string[] sounds)
	{
		// Half a second before the end nothing has loaded, and half a second after it suite has;
		// sounds are compared by clip name in play order.
		At(end - 0.5f);
		Assert.Equal("", Application.loadedLevelName);
		At(end + 0.5f);
		Assert.Equal("suite", Application.loadedLevelName);
		if (cover != null) Assert.InRange(Alpha(cover), 0.98f, 1f);
		Assert.Equal(sounds, Part("director").audio.played.ConvertAll(clip => clip.name));
		// Slideshows that do not save leave both keys at 0, the PlayerPrefs default for a missing
		// float, and draw nothing.
		Assert.Equal(saves ? 3f : 0f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(saves ? 3f : 0f, PlayerPrefs.GetFloat("niveauglobal"));
		if (saves) Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		else Assert.Empty(GUI.drawn);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J8_Slideshows_fade_slides_in_turn_go_black_save_progress_and_load_next_level()
	{
		// IntroSequence turns from slide 1 to 2 at 4 s with the cover cleared, shows the last
		// slide, front and arrow by 17 s with passagefleche 1, then saves and loads at 30 s.
		Slideshow(typeof(IntroSequence));
		Turns(4, "image1", "image2");
		Assert.InRange(Alpha("fondfade"), 0f, 0.02f);
		At(17);
		Assert.True(Shown(Part("image5")) && Shown(Part("front")) && Shown(Part("fleche")));
		Assert.Equal(1, Part("director").GetComponent<Animator>().GetInteger("passagefleche"));
		Ends(30, "fondfade", true, "sonvideo");

		// LevelIntro has already hidden image5 by its 24 s turn from image6 to image7.
		Slideshow(typeof(LevelIntro));
		Turns(24, "image6", "image7");
		Assert.False(Shown(Part("image5")));
		Ends(30, "fondfade", true, "sonvideo");

		// CampIntroScene plays the animimage2 clip on image2 at its turn and ends at 18 s without
		// saving.
		Slideshow(typeof(CampIntroScene));
		Turns(8, "image1", "image2");
		Assert.Equal(new[] { "animimage2" }, Part("image2").animation.played);
		Ends(18, "fondfade", false, "sonvideo");

		Slideshow(typeof(cutscenedebut1));
		Turns(40, "image10", "image11");
		Assert.False(Shown(Part("image9")));
		Ends(48, "fondfade", false, "sonvideo");

		// cutscenedebut1914 shows front and arrow with its first turn, then by 9 s has hidden
		// front and half faded the arrow.
		Slideshow(typeof(cutscenedebut1914));
		Turns(4, "image1", "image2");
		Assert.True(Shown(Part("front")) && Shown(Part("fleche")));
		Assert.Equal(1, Part("director").GetComponent<Animator>().GetInteger("passagefleche"));
		At(9);
		Assert.False(Shown(Part("front")));
		Assert.InRange(Alpha("fleche"), 0.4f, 0.6f);
		Ends(30, "fondfade", false, "sonvideo");

		// scenebatailleverdun is emitting particles with the hero hidden by 13 s, stops emitting
		// by 15 s, and plays its three named sounds in order.
		Slideshow(typeof(scenebatailleverdun));
		At(13);
		Assert.True(Part("emetteurparticule").particleEmitter.emit);
		Assert.False(Shown(Part("heros")));
		At(15);
		Assert.False(Part("emetteurparticule").particleEmitter.emit);
		Assert.InRange(Alpha("image3"), 0.4f, 0.6f);
		Ends(22, "fondfade", true, "sonsifflet", "sonbataille", "sonexplosion");

		// introvillage fades its date text in ahead of the hour text, fills in the village by 12
		// s, moves the camera object to about z 2.5, and ends on fondnoirfade with no sound.
		Slideshow(typeof(introvillage));
		At(2);
		Assert.InRange(Alpha("textedate"), 0.4f, 0.6f);
		Assert.Equal(0f, Alpha("texteheure"));
		At(12);
		Assert.InRange(Alpha("villagecomplet"), 0.98f, 1f);
		Assert.InRange(Part("emptycamera").transform.position.z, 2.4f, 2.6f);
		Ends(15, "fondnoirfade", true);

		// scriptasuivre has no cover to check and plays no sound.
		Slideshow(typeof(scriptasuivre));
		At(2);
		Assert.InRange(Alpha("textedate"), 0.4f, 0.6f);
		Ends(9, null, true);
	}

	[Fact]
	public void J8_Level_played_after_a_higher_one_keeps_the_highest_level_reached()
	{
		// The highest level of 5 is set after Slideshow's reset, and 31 s passes every one of
		// these ends, the latest being at 30 s; each must save 3 as current but keep 5 as highest.
		foreach (Type script in new[] { typeof(IntroSequence), typeof(LevelIntro), typeof(scenebatailleverdun), typeof(introvillage), typeof(scriptasuivre) })
		{
			Slideshow(script);
			PlayerPrefs.SetFloat("niveauglobal", 5);
			Engine.Seconds(31);
			Assert.Equal("suite", Application.loadedLevelName);
			Assert.Equal(3f, PlayerPrefs.GetFloat("niveauencours"));
			Assert.Equal(5f, PlayerPrefs.GetFloat("niveauglobal"));
		}
	}
}

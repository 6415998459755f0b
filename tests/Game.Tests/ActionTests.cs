using System;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

public class ActionTests : Play
{
	GameObject heros, soldat, fond, fondcollider, avant, apres, mort, fumee, fumee2, fumeeheros, sang;
	GameObject[] hearts, cartridges;
	TextMesh cartouches, score;
	Animator herosAnimator, soldatAnimator;
	readonly AudioClip fusil = new AudioClip(), tir = new AudioClip();
	readonly Texture loading = new Texture();

	// A point the camera can stand on, in front of the scene.
	static GameObject Spot(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, -10);
		return o;
	}

	/// <summary>
	/// Gives a script a separate object, carrying only the component T, for it to drive through a
	/// field, such as a particle system or an animation.
	/// </summary>
	static GameObject With<T>(string name) where T : Component
	{
		GameObject o = Obj(name, 0, 0, false);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>
	/// The renderer must exist; the collider is switched off only where the object has one. The
	/// object is returned so calls can nest.
	/// </summary>
	static GameObject Hidden(GameObject o)
	{
		o.renderer.enabled = false;
		if (o.collider != null) o.collider.enabled = false;
		return o;
	}

	// Hearts or cartridge icons numbered from 1, each showing while the count reaches its number.
	static GameObject[] Icons<T>(string name, int count, Action<T, int> number) where T : Component
	{
		GameObject[] icons = new GameObject[count];
		// Icon i is named name + i, stands at x = i, y = 4 and gets number i + 1: three hearts are
		// coeur0 to coeur2, numbered 1 to 3.
		for (int i = 0; i < count; i++) number(Add<T>(icons[i] = Obj(name + i, i, 4, false)), i + 1);
		return icons;
	}

	static void Showing(int count, GameObject[] icons)
	{
		// Icon i must show exactly when i < count; Showing(2, hearts) with three hearts expects
		// the first two shown and the third hidden.
		for (int i = 0; i < icons.Length; i++) Assert.Equal(i < count, Shown(icons[i]));
	}

	// The shooting gallery: the hero with lives, cartridges and a kill objective of one soldier, a
	// soldier rising every second, and a background that fires when tapped.
	void Gallery(int lives)
	{
		// The life, ammunition, objective and soldier scripts share these avant and apres flags,
		// so a step one of them marks is seen by all; mort is a separate flag for the death check.
		avant = Flag(Color.green);
		apres = Flag(Color.red);
		mort = Flag(Color.red);
		heros = Obj("heros", -3, -2);
		heros.AddComponent<AudioSource>();
		herosAnimator = heros.AddComponent<Animator>();
		Add<lifemanager>(heros, s => { s.nbdevie = lives; s.conditionavant = avant; s.conditionapres = apres; s.testmort = mort; });
		Add<munitionmanager>(heros, s => { s.nbdecartouche = 2; s.message = "Cartouches : "; s.messageanglais = "Cartridges: "; s.textescore = cartouches = Text("cartouches"); });
		Add<objectif>(heros, s =>
		{
			s.nbdesoldatatue = 1; s.message = " soldats"; s.messageanglais = " soldiers"; s.textescore = score = Text("score");
			// Meeting the objective must load niveau5 and save 5 as the level reached, as J25
			// checks.
			s.conditionavant = avant; s.conditionapres = apres; s.levelsuivant = "niveau5"; s.numeroniveau = 5; s.texturechargement = loading;
		});
		fondcollider = Hidden(Obj("fondcollider", -6, 3));
		fond = Obj("fond", 6, -3);
		soldat = Obj("soldat", 2, 1);
		soldat.AddComponent<AudioSource>();
		soldatAnimator = soldat.AddComponent<Animator>();
		Add<dcriptsoldatallemand1>(soldat, s =>
		{
			// The soldier rises 1 s after start; the test waits 1.1 s before checking that it is
			// up.
			s.animator = soldatAnimator; s.tempsavantsortie = 1; s.tempsmort = 1; s.heros = heros; s.sonfusil = fusil; s.testsoldat = Flag(Color.red);
			s.emetteurfumee = fumee = With<ParticleSystem>("fumee"); s.emetteurfumee2 = fumee2 = With<ParticleSystem>("fumee2");
			s.conditionavant = avant; s.conditionapres = apres; s.sang = sang = With<Animation>("sang");
		});
		fumeeheros = With<ParticleSystem>("fumeeheros");
		// Both the soldier and the background take the shot script, so a tap on either fires; J25
		// checks that the background stops taking taps after the kill.
		foreach (GameObject target in new[] { soldat, fond })
			Add<tiresurobjet>(target, s =>
			{
				s.fumeeheros = fumeeheros; s.sontireheros = tir; s.emetteursontir = heros; s.animatorheros = herosAnimator;
				s.heros = heros; s.fondcollider = fondcollider; s.boutoncache = fond;
			});
		hearts = Icons<affichagecoeur>("coeur", 3, (s, n) => s.numerocoeur = n);
		cartridges = Icons<affichagecartouche>("cartouche", 2, (s, n) => s.numerocartouche = n);
	}

	// The runner "soldatcourt", tagged Player, with its lives, at (0, 0).
	static GameObject Runner(int lives, GameObject grounded)
	{
		GameObject runner = Obj("soldatcourt");
		runner.tag = "Player";
		runner.AddComponent<Rigidbody>();
		Add<coursejoururrun>(runner, s => { s.testausol = grounded; s.distToGround = 0.5f; });
		Add<lifemanager>(runner, s => { s.nbdevie = lives; s.conditionavant = Flag(Color.green); s.conditionapres = Flag(Color.red); s.testmort = Flag(Color.red); });
		return runner;
	}

	static GameObject Obstacle(float x)
	{
		GameObject obstacle = Obj("obstacle", x, 0);
		// A trigger: the runner goes on past the obstacle, reaching x 9 in J26.
		obstacle.collider.isTrigger = true;
		Add<toucheobstacle>(obstacle);
		return obstacle;
	}

	[Fact]
	public void J24_camera_control_toggle_swaps_mode_and_icon_tilt_turns_view_camera_snaps_moves_behind_fade_and_follows()
	{
		GameObject camera = Camera.main.gameObject, icon = Obj("icone", 0, 3, false), toggle = Obj("controle", 0, -3), arrow = Obj("fleche", 2, -3);
		GameObject cover = Hidden(Obj("fondnoir", 0, 0, false));
		Texture texture360 = new Texture(), texture180 = new Texture();
		Add<changementiconecontrolcamera>(icon, s => { s.texture360 = texture360; s.texture180 = texture180; });
		Add<CameraControlToggle>(toggle);
		Add<codevue360>(camera);
		Add<CameraSnapToTarget>(camera, s => s.positioncible = Spot("cible", 1, 1));
		Add<changerpositioncamera>(arrow, s => { s.position2 = Spot("vue2", 8, 0); s.fondnoir = cover; });
		// Tilting sideways turns the view; with 0.5 the camera must face 10 degrees round y after
		// two frames.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Frames(2);
		// The snap script puts the camera on the cible spot.
		Assert.Equal(new Vector3(1, 1, -10), camera.transform.position);
		Assert.Equal(10f, camera.transform.rotation.eulerAngles.y, 2);
		Assert.Equal(2, PlayerPrefs.GetInt("controlecamera"));
		Assert.Same(texture180, icon.renderer.material.mainTexture);
		// The toggle must reset the view to no rotation at once, before any further frame.
		Assert.Same(toggle, Engine.Click(toggle));
		Assert.Equal(Vector3.zero, camera.transform.rotation.eulerAngles);
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("controlecamera"));
		Assert.Same(texture360, icon.renderer.material.mainTexture);
		Engine.Click(toggle);
		Engine.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("controlecamera"));
		Assert.Same(texture180, icon.renderer.material.mainTexture);
		// The black cover is shown but clear before the arrow is used.
		Assert.True(Shown(cover));
		Assert.Equal(0f, cover.renderer.material.color.a);
		Assert.Same(arrow, Engine.Click(arrow));
		Engine.Seconds(0.5f);
		// Half a second in, the cover is about half dark and the camera has not moved; it has
		// moved by 1.1 s, and the cover is clear again by 2.6 s.
		Assert.InRange(cover.renderer.material.color.a, 0.4f, 0.6f);
		Assert.Equal(new Vector3(1, 1, -10), camera.transform.position);
		Engine.Seconds(0.6f);
		Assert.Equal(new Vector3(8, 0, -10), camera.transform.position);
		Engine.Seconds(1.5f);
		Assert.Equal(0f, cover.renderer.material.color.a);
		// The spot stands at z -10 like the camera, so this check turns on x and y.
		Add<FollowPlayer>(camera, s => s.perso = Spot("soldat", -4, 2));
		Engine.Frame();
		Assert.Equal(new Vector3(-4, 2, -10), camera.transform.position);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J24_saved_control_mode_is_kept_at_start()
	{
		// Saved before the toggle script starts, so start must keep mode 1; with nothing saved,
		// the first test ends in mode 2.
		PlayerPrefs.SetInt("controlecamera", 1);
		Texture texture360 = new Texture();
		GameObject icon = Obj("icone", 0, 3, false);
		Add<changementiconecontrolcamera>(icon, s => s.texture360 = texture360);
		Add<CameraControlToggle>(Obj("controle"));
		Engine.Frames(2);
		Assert.Equal(1, PlayerPrefs.GetInt("controlecamera"));
		Assert.Same(texture360, icon.renderer.material.mainTexture);
	}

	[Fact]
	public void J25_soldier_rises_and_fires_ducking_saves_a_life_tap_kills_cartridges_reload_and_objective_loads_next_level()
	{
		// 1 selects the French messages and 2 the English ones; with no choice the count texts are
		// left untouched.
		PlayerPrefs.SetInt("choixlangue", 1);
		Gallery(3);
		GameObject duck = Obj("baisse", -3, -4);
		Add<herossebaisse>(duck, s => { s.animatorheros = herosAnimator; s.heros = heros; s.fondcollider = fondcollider; });
		Animator rise = Obj("essai", -5, -4).AddComponent<Animator>(), jump = Obj("saut", 5, 3).AddComponent<Animator>();
		Add<essaiseleve>(rise.gameObject, s => s.animator = rise);
		Add<onmousedowparameter>(jump.gameObject, s => s.animator = jump);
		Engine.Frame();
		Assert.Equal("Cartouches : 2", cartouches.text);
		// The score reads killed / objective, followed by the message.
		Assert.Equal("0 / 1 soldats", score.text);
		Assert.True(Shown(score));
		Showing(3, hearts);
		Showing(2, cartridges);
		Engine.Seconds(1.1f);
		Assert.Equal(1, soldatAnimator.GetInteger("stadesoldatallemand1"));
		Assert.False(Clickable(soldat));
		// Ducking makes the hero untouchable and the backdrop collider clickable, so taps go to
		// the background while crouched.
		Engine.Press(duck);
		Assert.Equal(1, herosAnimator.GetInteger("statutheros1"));
		Assert.False(Clickable(heros));
		Assert.True(Clickable(fondcollider));
		Engine.Seconds(2f);
		Assert.True(fumee.particleSystem.isPlaying);
		Assert.Equal(new[] { fusil }, soldat.audio.played);
		// The first shot comes while the hero is down, so no heart is lost.
		Showing(3, hearts);
		Engine.Release();
		Assert.Equal(0, herosAnimator.GetInteger("statutheros1"));
		Assert.False(Clickable(fondcollider));
		Engine.Seconds(1f);
		Assert.True(fumee2.particleSystem.isPlaying);
		Assert.Equal(new[] { "sangarrive" }, sang.animation.played);
		// The next shot, after standing, costs a heart and plays the blood animation.
		Showing(2, hearts);
		Assert.Same(fond, Engine.Click(fond));
		Engine.Frame();
		Assert.True(fumeeheros.particleSystem.isPlaying);
		Assert.Equal(new[] { tir }, heros.audio.played);
		Assert.Equal("Cartouches : 1", cartouches.text);
		Showing(1, cartridges);
		Assert.Same(soldat, Engine.Click(soldat));
		Assert.Equal(3, soldatAnimator.GetInteger("stadesoldatallemand1"));
		Assert.False(Clickable(heros));
		Assert.False(Clickable(fond));
		Engine.Frame();
		// Both cartridges are spent here; 4.4 s later they are refilled and the hero and
		// background take taps again.
		Showing(0, cartridges);
		Assert.True(Green(apres));
		Assert.False(Shown(score));
		Assert.Equal("niveau5", Application.loadedLevelName);
		Assert.Equal(5f, PlayerPrefs.GetFloat("niveauencours"));
		Assert.Equal(5f, PlayerPrefs.GetFloat("niveauglobal"));
		// The loading picture is drawn exactly once.
		Assert.Same(loading, Assert.Single(GUI.drawn).Value);
		Engine.Seconds(0.4f);
		Assert.False(Shown(soldat));
		Engine.Seconds(4f);
		Showing(2, cartridges);
		Assert.True(Clickable(heros));
		Assert.True(Clickable(fond));
		Assert.Equal(new[] { fusil, fusil }, soldat.audio.played);
		Engine.Click(rise.gameObject);
		Engine.Click(jump.gameObject);
		Assert.Equal(1, rise.GetInteger("stadesoldatallemand1"));
		Assert.Equal(1, jump.GetInteger("soldatjump"));
		Engine.Seconds(0.2f);
		Assert.Equal(0, jump.GetInteger("soldatjump"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J25_pressing_again_right_after_standing_up_keeps_the_hero_unhittable()
	{
		heros = Obj("heros", -3, -2);
		fondcollider = Hidden(Obj("fondcollider", -6, 3));
		GameObject duck = Obj("baisse", -3, -4);
		Add<herossebaisse>(duck, s => { s.animatorheros = heros.AddComponent<Animator>(); s.heros = heros; s.fondcollider = fondcollider; });
		Engine.Frame();
		// A full click stands the hero up again; a press 0.1 s later must keep the hero
		// untouchable for as long as it is held.
		Engine.Click(duck);
		Engine.Seconds(0.1f);
		Engine.Press(duck);
		Engine.Seconds(0.3f);
		Assert.False(Clickable(heros));
		Engine.Release();
		Engine.Seconds(0.3f);
		Assert.True(Clickable(heros));
	}

	[Fact]
	public void J25_lives_running_out_show_game_over_in_english_and_soldiers_stop_firing()
	{
		PlayerPrefs.SetInt("choixlangue", 2);
		Gallery(2);
		GameObject logo = Hidden(Obj("recommencer", 0, -4)), dark = Hidden(Obj("fondfonce", 0, 4));
		TextMesh dead = Text("textemort");
		Hidden(dead.gameObject);
		Add<GameOverScreen>(Obj("partie", 0, 0, false), s =>
		{
			s.testpartieperdu = mort; s.partieencours = Flag(Color.green); s.heros = heros; s.logorecommencer = logo; s.fondfonce = dark; s.textemort = dead;
		});
		Engine.Frame();
		Assert.Equal("Cartridges: 2", cartouches.text);
		Assert.Equal("0 / 1 soldiers", score.text);
		Showing(2, hearts);
		// With two lives, the soldier's first two shots end the game by 4.2 s; it fires no more,
		// so only two shots are heard 5 s later.
		Engine.Seconds(4.2f);
		Showing(0, hearts);
		Assert.True(Green(mort));
		Assert.False(Green(avant));
		Assert.False(Shown(heros));
		Assert.True(Shown(dark) && Clickable(dark) && Shown(logo) && Clickable(logo) && Shown(dead));
		Engine.Seconds(5f);
		Assert.Equal(2, soldat.audio.played.Count);
		// Losing loads no level.
		Assert.Equal("", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J25_counts_keep_their_text_when_no_language_is_chosen()
	{
		Gallery(3);
		// No language is saved here, so texts set by hand must survive two frames.
		cartouches.text = score.text = "?";
		Engine.Frames(2);
		Assert.Equal("?", cartouches.text);
		Assert.Equal("?", score.text);
	}

	[Fact]
	public void J26_runner_runs_jumps_while_held_once_grounded_and_loses_a_life_on_an_obstacle()
	{
		GameObject grounded = Flag(Color.red), button = Obj("boutonjump", 0, 3), runner = Runner(3, grounded);
		Add<JumpButton>(button);
		// The ground, centred at x 5 and 6 wide, spans x 2 to 8: at x 1.8 the runner is not on it
		// yet, and at x 9 it is past its end.
		Obj("sol", 5, -1).collider.size = new Vector3(6, 1, 1);
		Obstacle(6);
		GameObject[] hearts = Icons<affichagecoeur2>("coeur", 3, (s, n) => s.numerocoeur = n);
		Engine.Frame();
		Assert.Same(button, Engine.Press(button));
		Engine.Seconds(0.28f);
		Assert.Equal(new Vector3(1.8f, 0, 0), runner.transform.position);
		Assert.False(Green(grounded));
		Assert.Equal(0f, runner.rigidbody.force.y);
		// Once grounded with the button still held, the jump force is applied.
		Engine.Seconds(0.2f);
		Assert.True(Green(grounded));
		Assert.True(runner.rigidbody.force.y > 0f);
		Engine.Release();
		float force = runner.rigidbody.force.y;
		Showing(3, hearts);
		Engine.Seconds(0.5f);
		// After release the force no longer changes; jumping happens only while held.
		Assert.Equal(force, runner.rigidbody.force.y);
		// The obstacle at x 6 is passed in this half second and costs one heart.
		Showing(2, hearts);
		Engine.Seconds(0.5f);
		Assert.Equal(new Vector3(9, 0, 0), runner.transform.position);
		Showing(2, hearts);
		Engine.Press(button); // past the ground's end: no jump in the air
		Engine.Seconds(0.1f);
		Assert.Equal(force, runner.rigidbody.force.y);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void J26_only_the_player_hitting_an_obstacle_costs_a_life()
	{
		Runner(2, Flag(Color.red));
		Obstacle(3);
		// A plain object stands on the obstacle from the start; it must cost nothing, so the
		// hearts stay at two until the runner reaches x 3.
		Obj("caisse", 3, 0);
		GameObject[] hearts = Icons<affichagecoeur2>("coeur", 2, (s, n) => s.numerocoeur = n);
		Engine.Frames(2);
		Showing(2, hearts);
		Engine.Seconds(0.5f);
		Showing(1, hearts);
	}

	[Fact]
	public void J27_flower_and_gears_spin_particles_burst_with_sound_shelling_repeats_and_barrier_dips_and_rises()
	{
		AudioClip burst = new AudioClip(), blast = new AudioClip(), blast2 = new AudioClip(), blast3 = new AudioClip();
		GameObject flower = Obj("fleur", -4, 3, false), gear = Obj("engrenage1", -2, 3, false), gear2 = Obj("engrenage2", 0, 3, false);
		Add<Rotator>(flower);
		Add<GearRotator>(Obj("engrenages", 0, 0, false), s => { s.engrenage1 = gear; s.engrenage2 = gear2; });
		GameObject sparks = With<ParticleEmitter>("etincelles"), button = Obj("bouton", -3, -2), fire = With<ParticleEmitter>("feu"), smoke = With<ParticleEmitter>("fumee");
		button.AddComponent<AudioSource>();
		Add<ParticleTrigger>(button, s => { s.objetemetteur = sparks; s.audio1 = burst; });
		GameObject shelling = Obj("bombardement", 0, 0, false);
		shelling.AddComponent<AudioSource>();
		Add<bobardement2>(shelling, s => { s.emetteurfeu = fire; s.emetteurfumee = smoke; s.bombeaudio = blast; s.bombeaudio2 = blast2; s.bombeaudio3 = blast3; });
		GameObject bar = Obj("barre", 3, 3, false), passage = Hidden(Obj("passage", 3, -2)), lever = Obj("levier", 0, -2);
		Add<ZoneBarrier>(lever, s => { s.barrezone = bar; s.passageversnouvellezone = passage; });
		Engine.Frames(2);
		// All three spin the same way, standing at 350 degrees after two frames.
		foreach (GameObject spinning in new[] { flower, gear, gear2 }) Assert.Equal(350f, spinning.transform.rotation.eulerAngles.y, 2);
		Assert.False(sparks.particleEmitter.emit || fire.particleEmitter.emit || smoke.particleEmitter.emit);
		Assert.Same(button, Engine.Click(button));
		Assert.Same(lever, Engine.Click(lever));
		Assert.True(sparks.particleEmitter.emit);
		Assert.Equal(new[] { burst }, button.audio.played);
		Assert.True(Shown(passage) && Clickable(passage));
		Engine.Seconds(1.1f);
		Assert.True(fire.particleEmitter.emit && smoke.particleEmitter.emit);
		Assert.Equal(new Vector3(3, 2, 0), bar.transform.position);
		// The lever cannot be used while the barrier is down, so the click below must change
		// nothing.
		Assert.False(Clickable(lever));
		Engine.Click(lever);
		Engine.Seconds(1.5f);
		Assert.False(sparks.particleEmitter.emit || fire.particleEmitter.emit || smoke.particleEmitter.emit);
		float angle = gear.transform.rotation.eulerAngles.y, flowerAngle = flower.transform.rotation.eulerAngles.y;
		Engine.Seconds(2.5f);
		// The gears stop along with the particles while the flower keeps turning.
		Assert.Equal(angle, gear.transform.rotation.eulerAngles.y);
		Assert.NotEqual(flowerAngle, flower.transform.rotation.eulerAngles.y);
		Assert.Equal(new Vector3(3, 3, 0), bar.transform.position);
		Assert.True(Clickable(lever));
		// The three blasts play in order, then the cycle starts over.
		Assert.Equal(new[] { blast, blast2, blast3, blast }, shelling.audio.played);
		Assert.Empty(Engine.errors);
	}
}

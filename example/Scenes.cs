/*
 * Builds each of the four scenes in code when the engine loads it, creating objects at world
 * positions and wiring the public fields the game's scripts read. It also offers the player's
 * actions used by Program and the tests: finding a component, running frames, tapping and
 * following pucks with one finger. Register must run before any level loads, because loading looks
 * the name up in Engine.scenes.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// The four scenes built in code, as their scene files would: the objects each scene's scripts need, with their
// public fields wired. Textures and clips are blank placeholders with names.
public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["IntroScene"] = IntroScene;
		Engine.scenes["TitleScene"] = TitleScene;
		Engine.scenes["GameScene"] = GameScene;
		Engine.scenes["FailScene"] = FailScene;
	}

	static void IntroScene()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		Make("ScoreKeeper", 0, 0).AddComponent<NeverDestroyScript>();
		GameObject thing = Make("MainThing", 0, 0);
		MainThingMove move = thing.AddComponent<MainThingMove>();
		// Bottom starts inactive; the intro test expects it to become active about 6.2 seconds in.
		move.bottom = Make("Bottom", 0, -2, 0, thing);
		move.bottom.SetActive(false);
		move.levelToLoad = "TitleScene";
	}

	static void TitleScene()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		TitleAnimScript anim = Make("TitleAnim", 0, 0).AddComponent<TitleAnimScript>();
		anim.titlePuckTrans = Make("TitlePuck", 20, 2).transform;
		anim.titleStopperTrans = Make("TitleStopper", -10, 2).transform;
		anim.playBtn = Make("PlayButton", 0, -1.5f);
		anim.playBtn.AddComponent<Collider>();
		anim.playBtn.AddComponent<ToLevelButtonScript>().levelToOpen = "GameScene";
		anim.hScore = Make("BestLabel", -1, -3);
		anim.hScoreNum = Make("BestNumber", 1, -3);
		anim.hScoreNum.AddComponent<TextMesh>();
		anim.hScoreNum.AddComponent<ShowHighScore>();
		YoutubersButton youtubers = Gui("YoutubersButton", 0.9f, 0.12f).gameObject.AddComponent<YoutubersButton>();
		anim.youTubes = youtubers.gameObject;
		youtubers.ytMainBtn = youtubers.guiTexture;
		// As a child of the button's object, the panel and every channel in it count as inactive
		// while that object is hidden, because activeInHierarchy follows the parent chain.
		youtubers.youtuberStuff = Make("YoutubersPanel", 0.5f, 0.5f, 0, anim.youTubes);
		youtubers.ytBackg = Gui("Background", 0.5f, 0.5f, youtubers.youtuberStuff);
		youtubers.ytSlgtv = Channel("Slgtv", 0.72f, youtubers.youtuberStuff);
		youtubers.ytJarDev = Channel("JarDev", 0.5f, youtubers.youtuberStuff);
		youtubers.ytRudolf = Channel("Rudolf", 0.28f, youtubers.youtuberStuff);
		youtubers.ytXBtn = Gui("XButton", 0.6f, 0.9f, youtubers.youtuberStuff);
		youtubers.ytXBtn.gameObject.AddComponent<YoutubeXButton>().yTubeButton = youtubers;
		foreach (GameObject hidden in new[] { anim.playBtn, anim.hScore, anim.hScoreNum, anim.youTubes })
		{
			hidden.SetActive(false);
		}
		AudioManager mute = Gui("MuteButton", 0.92f, 0.88f).gameObject.AddComponent<AudioManager>();
		mute.notMute = new Texture2D { name = "notMute" };
		mute.yesMute = new Texture2D { name = "yesMute" };
		for (int i = 0; i < 3; i++)
		{
			Gui("SocialIcon" + i, 0, 0).gameObject.AddComponent<SocialIcons>().iconNum = i;
		}
		// The music is the only sound with a NoiseMod in this scene, so Find<NoiseMod> returns it,
		// and its 0.8 volume is what unmuting must restore.
		Sound(Make("Music", 0, 0), "music", 60).volume = 0.8f;
		Make("Flare", 0, 3).AddComponent<FlareFlicker>();
		Make("Light", 0, 5).AddComponent<LightSwing>().addRotZ = 30;
	}

	static void GameScene()
	{
		// The camera sits at the glove's height and x, so the glove starts at the screen centre,
		// 5.35 units in front of it.
		Make("Main Camera", 0, 3.7f, -7).AddComponent<Camera>();
		GameHudSizer hud = Make("Hud", 0, 0).AddComponent<GameHudSizer>();
		hud.goalieGlove = Gui("GloveGui", 0.5f, 0.5f);
		hud.goaliesNet = Gui("NetGui", 0.5f, 0.5f);
		GameObject glove = Make("PhysicalGlove", 0, 3.7f, -1.65f);
		hud.goalieGlove.gameObject.AddComponent<GloveControl>().physicalGlove = glove.transform;
		// A trigger sphere of radius 0.6 against the puck's 0.15: CheckTriggers reports a catch
		// once, when the centres first come closer than 0.75.
		Collider catcher = glove.AddComponent<Collider>();
		catcher.radius = 0.6f;
		catcher.isTrigger = true;
		glove.AddComponent<PhysicalGloveScript>().scoreText = Make("Score", 0, 0).AddComponent<TextMesh>();
		Sound(glove, "catch", 0.5f);
		GameObject shooter = Make("Shooter", 0, 1, 30);
		// A one-second looping state with its event at 0.5: while it plays, SpawnPuck is sent to
		// the shooter's behaviours at 0.5 s, 1.5 s and so on, once per loop.
		shooter.AddComponent<Animation>().states["stickSwing"] = new AnimationState { length = 1, eventTime = 0.5f, eventFunction = "SpawnPuck" };
		Sound(shooter, "whistle", 1);
		PuckSpawn spawn = shooter.AddComponent<PuckSpawn>();
		spawn.spawnPos = Make("SpawnPoint", 0, 0.5f, 28, shooter).transform;
		spawn.puck = Make("Puck", 0, 0);
		// Out of Engine.objects, the puck is a prefab that no frame updates and FindObjectsOfType
		// never returns, so FollowPucks sees only copies, which join the scene through the
		// GameObject constructor.
		Engine.objects.Remove(spawn.puck);
		spawn.puck.AddComponent<PuckShoot>();
		spawn.puck.AddComponent<Collider>().radius = 0.15f;
		FailureHandler failure = Make("FailureHandler", 0, 0).AddComponent<FailureHandler>();
		failure.failShower = Make("Dots", 0, 0).AddComponent<TextMesh>();
		failure.thePhysicalGlove = glove;
		Sound(failure.gameObject, "buzzer", 1);
	}

	static void FailScene()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		GameObject score = Make("Score", 0, 1);
		score.AddComponent<TextMesh>();
		// Added directly rather than through Sound, so this source gets no NoiseMod.
		score.AddComponent<AudioSource>().clip = Clip("horn", 3);
		FailScreenScore fail = score.AddComponent<FailScreenScore>();
		fail.newRecordObj = Make("NewRecord", 0, 3, 5);
		RecordSignalZoom zoom = fail.newRecordObj.AddComponent<RecordSignalZoom>();
		zoom.middle = -5;
		fail.oldBestObj = Make("OldBest", 0, -1);
		fail.newRecordObj.SetActive(false);
		fail.oldBestObj.SetActive(false);
		fail.bestScore = Make("Best", 1, -1).AddComponent<TextMesh>();
		fail.cheeringVeryBad = Clip("cheeringVeryBad", 5);
		fail.cheeringBad = Clip("cheeringBad", 5);
		fail.cheeringGood = Clip("cheeringGood", 5);
		GameObject menu = Make("MenuButton", 0, -3);
		menu.AddComponent<Collider>();
		menu.AddComponent<ToLevelButtonScript>().levelToOpen = "TitleScene";
	}

	static GameObject Make(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent?.transform;
		// Positions are world coordinates even for a child: SpawnPoint sits at z 28 itself, not 28
		// beyond the shooter.
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	static GUITexture Gui(string name, float x, float y, GameObject parent = null)
	{
		return Make(name, x, y, 0, parent).AddComponent<GUITexture>();
	}

	static GUITexture Channel(string name, float y, GameObject panel)
	{
		GUITexture channel = Gui(name, 0.5f, y, panel);
		// The channel name ends the link, so the Rudolf channel opens an address ending in
		// ExampleRudolf.
		channel.gameObject.AddComponent<GoToYouTuber>().link = "https://www.youtube.com/user/Example" + name;
		return channel;
	}

	static AudioClip Clip(string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	static AudioSource Sound(GameObject on, string clip, float length)
	{
		AudioSource source = on.AddComponent<AudioSource>();
		source.clip = Clip(clip, length);
		on.AddComponent<NoiseMod>();
		return source;
	}

	// What the player does, for the session and the tests.
	public static T Find<T>() where T : Component
	{
		// Gives the first match in Engine.objects order among active objects; with none, indexing
		// the empty array throws.
		return Object.FindObjectsOfType<T>()[0];
	}

	public static void Run(float seconds)
	{
		// Takes about seconds / 0.02 steps, 50 for one second, give or take one from float
		// rounding.
		for (float time = 0; time < seconds; time += Time.deltaTime)
		{
			Engine.Step();
		}
	}

	// Steps until done, for at most ten minutes of game time.
	public static void Until(Func<bool> done)
	{
		// done is checked before each step, so a condition already true steps nothing; after 30000
		// frames it gives up silently and callers must check the state themselves.
		for (int frame = 0; frame < 30000 && !done(); frame++)
		{
			Engine.Step();
		}
	}

	public static void Tap(Vector3 screenPoint)
	{
		Engine.Step(new Touch(screenPoint, TouchPhase.Began));
	}

	public static Vector3 OnScreen(GUITexture gui)
	{
		// Gives the centre of the pixel rectangle: MuteButton at 0.92, 0.88 with an empty inset
		// gives 1177.6, 633.6, the only point where its zero-size rectangle passes HitTest.
		return new Vector3(gui.transform.position.x * Screen.width + gui.pixelInset.x + gui.pixelInset.width / 2, gui.transform.position.y * Screen.height + gui.pixelInset.y + gui.pixelInset.height / 2, 0);
	}

	public static Vector3 OnScreen(GameObject thing)
	{
		return Camera.main.WorldToScreenPoint(thing.transform.position);
	}

	// The finger on the screen point of the puck nearest the net.
	public static void FollowPucks(float seconds)
	{
		for (float time = 0; time < seconds; time += Time.deltaTime)
		{
			// Nearest the net means the smallest z; with no puck the frame gets an empty touch
			// array, which lifts the finger.
			PuckShoot nearest = Object.FindObjectsOfType<PuckShoot>().OrderBy(p => p.transform.position.z).FirstOrDefault();
			Engine.Step(nearest == null ? new Touch[0] : new[] { new Touch(OnScreen(nearest.gameObject), TouchPhase.Moved) });
		}
	}
}

/*
 * Exercises each scene through Scenes with touches and timed frames, then checks active objects,
 * texts, URLs, sounds, saved scores and level changes. The constructor empties the scene and
 * resets the mute flag. Engine.time, PlayerPrefs and the score statics carry over between tests,
 * so each test sets the values it relies on and measures time from its own start.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads a scene as the example builds it and plays it by touches through the real scripts.
public class GameTests
{
	public GameTests()
	{
		// Emptying the object list also drops stale coroutines at the next step, which removes any
		// whose owner is no longer listed.
		Engine.objects.Clear();
		AudioManager.isMute = false;
		Scenes.Register();
	}

	static void Load(string scene)
	{
		// The first step ends by building the scene and the second gives its behaviours Awake and
		// Start, so each test begins with the scene running.
		Application.LoadLevel(scene);
		Engine.Step();
		Engine.Step();
	}

	[Fact]
	public void IntroMovesOnToTheTitleKeepingTheScoreKeeper()
	{
		PlayerPrefs.SetInt("HockeyGameHighScore", 42);
		Load("IntroScene");
		MainThingMove thing = Scenes.Find<MainThingMove>();
		float start = Engine.time;
		Scenes.Until(() => thing.bottom.activeSelf);
		Assert.InRange(Engine.time - start, 6.2f, 6.3f);
		Scenes.Run(1.9f);
		Assert.Equal("IntroScene", Application.loadedLevelName);
		Scenes.Run(0.2f);
		Assert.Equal("TitleScene", Application.loadedLevelName);
		// The kept ScoreKeeper survives the load as the only one, and its static highScore holds
		// the 42 saved before the intro.
		Assert.Single(Object.FindObjectsOfType<NeverDestroyScript>());
		Assert.Equal(42, NeverDestroyScript.highScore);
	}

	[Fact]
	public void TitleShowsTheMenuWithTheBestAndPlayStartsTheGame()
	{
		NeverDestroyScript.highScore = 42;
		Load("TitleScene");
		TitleAnimScript title = Scenes.Find<TitleAnimScript>();
		Scenes.Run(0.8f);
		Assert.False(title.playBtn.activeSelf || title.hScoreNum.activeSelf || title.youTubes.activeSelf);
		Scenes.Run(0.06f);
		Assert.True(title.playBtn.activeSelf && title.hScoreNum.activeSelf && title.youTubes.activeSelf);
		Assert.Equal("42", title.hScoreNum.GetComponent<TextMesh>().text);
		Vector3 play = Scenes.OnScreen(title.playBtn);
		// A tap 100 pixels to the right misses, and a Moved touch on the button must not count as
		// a press.
		Scenes.Tap(play + new Vector3(100, 0, 0));
		Engine.Step(new Touch(play, TouchPhase.Moved));
		Assert.Equal("TitleScene", Application.loadedLevelName);
		// LoadLevel takes effect at the end of the same frame, so the level name has already
		// changed when Tap returns.
		Scenes.Tap(play);
		Assert.Equal("GameScene", Application.loadedLevelName);
	}

	[Fact]
	public void MuteTogglesOnATapAndSilencesEverySoundWithNoiseMod()
	{
		Load("TitleScene");
		AudioManager mute = Scenes.Find<AudioManager>();
		AudioSource music = Scenes.Find<NoiseMod>().audio;
		Vector3 button = Scenes.OnScreen(mute.guiTexture);
		Scenes.Tap(button);
		Engine.Step(new Touch(button, TouchPhase.Stationary));
		Assert.Equal(0, music.volume);
		Assert.Equal("yesMute", mute.guiTexture.texture.name);
		Scenes.Tap(button);
		Assert.Equal(0.8f, music.volume);
		Assert.Equal("notMute", mute.guiTexture.texture.name);
		// A third tap leaves mute on; the flag is static, so the GameScene whistle starts silent.
		Scenes.Tap(button);
		Load("GameScene");
		Assert.Equal(0, Scenes.Find<PuckSpawn>().audio.volume);
	}

	[Fact]
	public void SocialIconOpensItsAddress()
	{
		Load("TitleScene");
		Scenes.Tap(new Vector3(90, 360, 0));
		Assert.Equal("https://twitter.com/ExampleGames", Engine.lastUrl);
	}

	[Fact]
	public void YoutubersPanelOpensItsChannelsOnlyWhileShown()
	{
		Load("TitleScene");
		TitleAnimScript title = Scenes.Find<TitleAnimScript>();
		Scenes.Until(() => title.youTubes.activeSelf);
		Engine.Step();
		YoutubersButton youtubers = title.youTubes.GetComponent<YoutubersButton>();
		Vector3 channel = Scenes.OnScreen(youtubers.ytRudolf);
		Engine.lastUrl = null;
		Scenes.Tap(channel);
		Assert.Null(Engine.lastUrl);
		Scenes.Tap(Scenes.OnScreen(youtubers.ytMainBtn));
		Scenes.Tap(channel);
		Assert.Equal("https://www.youtube.com/user/ExampleRudolf", Engine.lastUrl);
		Scenes.Tap(Scenes.OnScreen(youtubers.ytXBtn));
		Assert.False(youtubers.youtuberStuff.activeSelf);
	}

	[Fact]
	public void CatchesScoreAndTheThirdMissEndsTheGame()
	{
		Load("GameScene");
		FailureHandler failure = Scenes.Find<FailureHandler>();
		Transform glove = failure.thePhysicalGlove.transform;
		// 320 is a quarter of 1280 and 180 a quarter of 720, so the GUI glove must move to
		// viewport x 0.25 and the physical glove to the height that shows it at screen y 180,
		// keeping its depth.
		Engine.Step(new Touch(new Vector3(320, 180, 0), TouchPhase.Moved));
		Engine.Step();
		Assert.Equal(0.25f, Scenes.Find<GloveControl>().transform.position.x);
		Assert.Equal(-1.65f, glove.position.z, 3);
		Assert.Equal(180, Camera.main.WorldToScreenPoint(glove.position).y, 2);
		Scenes.FollowPucks(8);
		Assert.InRange(PhysicalGloveScript.scoreCount, 5, 20);
		Assert.Equal(PhysicalGloveScript.scoreCount.ToString(), failure.thePhysicalGlove.GetComponent<PhysicalGloveScript>().scoreText.text);
		Assert.Equal("", failure.failShower.text);
		Scenes.Until(() => failure.failShower.text == "...");
		float shown = Engine.time;
		Assert.False(failure.thePhysicalGlove.collider.enabled);
		Scenes.Until(() => Application.loadedLevelName == "FailScene");
		Assert.InRange(Engine.time - shown, 0.98f, 1.04f);
		Assert.Equal(PhysicalGloveScript.scoreCount, NeverDestroyScript.curScore);
	}

	[Fact]
	public void OnlyAStrictlyHigherScoreIsSavedAndShownAsARecord()
	{
		NeverDestroyScript.highScore = 20;
		NeverDestroyScript.curScore = 40;
		Load("FailScene");
		FailScreenScore fail = Scenes.Find<FailScreenScore>();
		TextMesh score = fail.GetComponent<TextMesh>();
		Assert.Equal("20", fail.bestScore.text);
		Assert.Equal("horn", fail.audio.clip.name);
		Scenes.Run(3.9f);
		Assert.NotEqual("40", score.text);
		Assert.False(fail.newRecordObj.activeSelf);
		Scenes.Run(1.2f);
		Assert.Equal("40", score.text);
		Assert.True(fail.newRecordObj.activeSelf && fail.oldBestObj.activeSelf);
		Assert.Equal(40, PlayerPrefs.GetInt("HockeyGameHighScore"));
		Assert.Equal(new Vector3(0, 3, 0), fail.newRecordObj.transform.position);
		Assert.Equal("cheeringBad", fail.audio.clip.name);
		Assert.True(fail.audio.isPlaying);
		// curScore is still 40, so the second screen must neither show a record nor overwrite the
		// stored 25.
		PlayerPrefs.SetInt("HockeyGameHighScore", 25);
		Load("FailScene");
		Scenes.Run(5);
		Assert.False(Scenes.Find<FailScreenScore>().newRecordObj.activeSelf);
		Assert.Equal(25, PlayerPrefs.GetInt("HockeyGameHighScore"));
	}

	[Fact]
	public void CheerTierFollowsTheScore()
	{
		// The cases sit on both sides of each tier edge: below 35 very bad, 35 to 74 bad, 75 and
		// up good.
		foreach ((int score, string cheer) in new[] { (34, "cheeringVeryBad"), (35, "cheeringBad"), (74, "cheeringBad"), (75, "cheeringGood") })
		{
			NeverDestroyScript.curScore = score;
			Load("FailScene");
			Scenes.Run(4.1f);
			Assert.Equal(cheer, Scenes.Find<FailScreenScore>().audio.clip.name);
		}
	}
}

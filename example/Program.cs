/*
 * Plays one session from the intro to the fail screen and back to the title, touching the screen
 * as a player would and printing what changes. Every wait goes through Scenes.Until or a timed
 * run, so all of the game happens in simulated frames.
 */
using System;
using UnityEngine;

// The host's part: sets the screen, loads IntroScene and plays one session by touches, printing what a player
// sees and hears.
Screen.width = 1280;
Screen.height = 720;
// A fixed seed makes Random.Range give the same numbers on each run, so the printed session
// repeats.
UnityEngine.Random.seed = 7;
Scenes.Register();
Application.LoadLevel("IntroScene");
Scenes.Until(() => Application.loadedLevelName == "TitleScene");
ShowBest();
AudioManager mute = Scenes.Find<AudioManager>();
AudioSource music = Scenes.Find<NoiseMod>().audio;
// Two taps mute and then unmute; each pass prints the flag and the music volume after that tap.
for (int i = 0; i < 2; i++)
{
	Scenes.Tap(Scenes.OnScreen(mute.guiTexture));
	Console.WriteLine($"mute {AudioManager.isMute}: music volume {music.volume}");
}
Scenes.Tap(Scenes.OnScreen(Scenes.Find<SocialIcons>().guiTexture));
YoutubersButton youtubers = Scenes.Find<YoutubersButton>();
foreach (GUITexture button in new[] { youtubers.ytMainBtn, youtubers.ytJarDev, youtubers.ytXBtn })
{
	Scenes.Tap(Scenes.OnScreen(button));
}
Console.WriteLine("panel shown: " + youtubers.youtuberStuff.activeSelf);
Scenes.Tap(Scenes.OnScreen(Scenes.Find<TitleAnimScript>().playBtn));
FailureHandler failure = Scenes.Find<FailureHandler>();
Scenes.FollowPucks(20);
Console.WriteLine("score " + failure.thePhysicalGlove.GetComponent<PhysicalGloveScript>().scoreText.text);
string dots = "";
Scenes.Until(() =>
{
	if (failure.failShower.text != dots)
	{
		Console.WriteLine("dots " + (dots = failure.failShower.text));
	}
	return Application.loadedLevelName == "FailScene";
});
FailScreenScore fail = Scenes.Find<FailScreenScore>();
Scenes.Until(() => fail.audio.loop);
Scenes.Run(1);
Console.WriteLine($"score {fail.GetComponent<TextMesh>().text}, old best {fail.bestScore.text}, new record sign at {fail.newRecordObj.transform.position}");
Scenes.Tap(Scenes.OnScreen(Scenes.Find<ToLevelButtonScript>().gameObject));
ShowBest();

static void ShowBest()
{
	TitleAnimScript title = Scenes.Find<TitleAnimScript>();
	Scenes.Until(() => title.hScoreNum.activeSelf);
	// Behaviours on the number get Awake and Start only on a frame that begins with it active, so
	// one more step runs them before its text is read.
	Engine.Step();
	Console.WriteLine("best " + title.hScoreNum.GetComponent<TextMesh>().text);
}

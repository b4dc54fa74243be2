/*
 * Checks BgmPlayer and SoundManager against clips registered through EngineHost.AddResource. Clip
 * registers a clip under a resource path, and Bgm builds a player with its main and intro sources
 * and a user volume in percent. The volume a source ends with is the player's Volume clamped to 0
 * to 1, times that percent. The constructor runs before every test and clears SoundManager's
 * loaded clips and audio settings, which are static and would otherwise carry over.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
	public SoundTests()
	{
		SoundManager.clearLoadedSoundData();
		SoundManager.AudioSetting = new float[] { 1f, 1f, 1f };
	}

	static AudioClip Clip(string path, float length)
	{
		AudioClip clip = new AudioClip(path, length);
		EngineHost.AddResource(path, clip);
		return clip;
	}

	static BgmPlayer Bgm(float userVolume)
	{
		GameObject go = new GameObject("BgmPlayer");
		BgmPlayer bgm = go.AddComponent<BgmPlayer>();
		bgm.audioMain = go.AddComponent<AudioSource>();
		bgm.audioIntro = go.AddComponent<AudioSource>();
		// User volume is a percent: 80 scales every later volume by 0.8.
		bgm.SetUserBGMVolume(userVolume);
		return bgm;
	}

	static bool Playing(BgmPlayer bgm) => bgm.audioMain.isPlaying || bgm.audioIntro.isPlaying;

	[Fact]
	public void BgmPlayerLoopsMusicAtUserScaledVolumeAndFadesItOutOnStop()
	{
		AudioClip a = Clip("bgm_a", 3f);
		BgmPlayer bgm = Bgm(80f);
		bgm.Play("bgm_a");
		// Play with no volume uses a Volume of 0.5, so at 80 percent the source gets 0.4.
		Assert.Equal(0.4f, bgm.audioMain.volume, 3);
		// The clip goes into the intro source first; after 6.5 seconds it plays looping on the
		// main one.
		Assert.Same(a, bgm.audioIntro.clip);
		Run(6.5f);
		Assert.True(bgm.audioMain.isPlaying && bgm.audioMain.loop);

		// stop(true) fades out: after 0.5 seconds the volume is below 0.3, and by 1.1 seconds
		// nothing plays.
		controllerBGM.stop(true);
		Run(0.5f);
		Assert.InRange(bgm.audioMain.volume, 0.1f, 0.3f);
		Run(0.6f);
		Assert.False(Playing(bgm));
	}

	[Fact]
	public void PlayUsesIntroSourceOrMainClipAndSkipsMissingResources()
	{
		Clip("intro", 2f);
		AudioClip main = Clip("main", 3f);
		BgmPlayer bgm = Bgm(100f);
		// A name with no resource plays nothing.
		bgm.Play("none");
		Run(0.1f);
		Assert.False(Playing(bgm));

		bgm.PlayIntroLoop("intro", "main", 0.6f);
		Assert.Equal("intro", bgm.audioIntro.clip.name);
		// The main source waits at time 0 while the 2-second intro plays, then takes over and
		// loops.
		Run(1f);
		Assert.Equal(0f, bgm.audioMain.time);
		Run(1.5f);
		Assert.True(bgm.audioMain.time > 0f && !bgm.audioIntro.isPlaying);
		Run(4f);
		Assert.True(bgm.audioMain.isPlaying);

		// Play without a volume keeps the 0.6 set by PlayIntroLoop.
		bgm.Play("main");
		Assert.Equal(0.6f, bgm.Volume);
		Assert.Same(main, bgm.audioIntro.clip);
		Assert.True(bgm.audioMain.loop);
	}

	[Fact]
	public void SetVolumeClampsScalesByUserVolumeAndEnablesTheListenerInUse()
	{
		BgmPlayer bgm = Bgm(0f);
		AudioListener cam = Camera.main.GetComponent<AudioListener>();
		cam.enabled = false;
		// At 0 percent the source stays silent, but the camera's listener is still switched on.
		bgm.SetVolume(1f);
		Assert.Equal(0f, bgm.audioMain.volume);
		Assert.True(cam.enabled);

		bgm.SetUserBGMVolume(50f);
		// 2 is clamped to 1, which gives 0.5 at 50 percent; -1 is clamped to 0.
		bgm.SetVolume(2f);
		Assert.Equal(0.5f, bgm.audioMain.volume, 3);
		bgm.SetVolume(-1f);
		Assert.Equal(0f, bgm.Volume);

		// With the camera's listener gone, the one on the UIRoot object is switched on instead.
		Object.DestroyImmediate(cam);
		GameObject root = new GameObject("UIRoot", typeof(UIRoot), typeof(AudioListener));
		root.GetComponent<AudioListener>().enabled = false;
		bgm.SetVolume(0.5f);
		Assert.True(root.GetComponent<AudioListener>().enabled);
		Assert.Equal(0.25f, bgm.audioMain.volume, 3);
	}

	[Fact]
	public void FadesMoveThePerSecondRateAndSnapToTheTargetWithUserScale()
	{
		Clip("bgm_a", 10f);
		BgmPlayer bgm = Bgm(80f);
		bgm.Play("bgm_a");
		bgm.FadeOut(2f);
		// The rate is Volume over time: 0.5 over 2 seconds gives -0.25 per second, so at 1.5
		// seconds Volume is about 0.125, or 0.1 on the source at 80 percent.
		Assert.Equal(-0.25f, (float)Get(bgm, "_fadeRate"), 3);
		Run(1.5f);
		Assert.InRange(bgm.audioMain.volume, 0.05f, 0.15f);
		Run(0.6f);
		Assert.Equal(0f, bgm.audioMain.volume);
		// Without the stop flag the fade leaves the clip playing at volume 0.
		Assert.True(bgm.audioMain.isPlaying);

		// This FadeIn rises to a Volume of 0.5 and reaches it once its second is up, which shows
		// as 0.4 on the source.
		bgm.FadeIn(1f, 0f, 0.5f);
		Run(0.9f);
		Assert.InRange(bgm.audioMain.volume, 0.3f, 0.4f);
		Run(0.3f);
		Assert.Equal(0.4f, bgm.audioMain.volume, 3);

		// A zero-time fade with the stop flag stops at once, and a zero-time FadeIn sets the
		// target volume at once.
		bgm.FadeOut(0f, true);
		Assert.False(Playing(bgm));
		bgm.Play("bgm_a", 0.5f, true);
		Assert.True(Playing(bgm));
		bgm.FadeIn(0f);
		Assert.Equal(0.4f, bgm.audioMain.volume, 3);
	}

	[Fact]
	public void ANewClipAfterAFadeOutStartsWithNoFadeRunning()
	{
		Clip("field", 10f);
		BgmPlayer bgm = Bgm(100f);
		bgm.Play("field");
		controllerBGM.stop(true);
		Run(1.2f);
		// The finished stop fade leaves no fade running to pull this clip's 0.6 down.
		bgm.Play("field", 0.6f, true);
		Run(2f);
		Assert.Equal(0.6f, bgm.audioMain.volume, 3);
	}

	[Fact]
	public void PlaysDuringAStoppingFadeAreDroppedAndPlayStopsTheCurrentClipFirst()
	{
		AudioClip a = Clip("bgm_a", 10f);
		Clip("bgm_b", 10f);
		BgmPlayer bgm = Bgm(100f);
		bgm.Play("bgm_a");
		controllerBGM.stop(true);
		// While controllerBGM.stop(true) is fading, PlayIntroLoop is dropped and the old clip
		// plays on, yet Play with true as its third argument still replaces it.
		bgm.PlayIntroLoop("", "bgm_b", 0.5f);
		Assert.Same(a, bgm.audioMain.clip);
		Assert.True(Playing(bgm));

		bgm.Play("bgm_b", 0.5f, true);
		Assert.NotSame(a, bgm.audioMain.clip);

		controllerBGM.stop(false);
		bgm.FadeOut(1f, true);
		Run(0.1f);
		// After stop(false) and the player's own FadeOut with its stop flag, this PlayIntroLoop
		// does go through.
		bgm.PlayIntroLoop("", "bgm_a", 0.5f);
		Assert.Same(a, bgm.audioMain.clip);
		Assert.True(Playing(bgm));
	}

	[Fact]
	public void SoundManagerPlaysUISoundsAndVoicesAtTheirSettings()
	{
		Clip(string.Format(ResourceName.UISE_PATH, 3), 0.5f);
		Clip(string.Format(ResourceName.VOICE_PATH, 7), 2f);
		// UI sounds play on the main camera's source at the SE setting. PlayVoice's second
		// argument delays the start, so the clip is still at time 0 at 0.3 seconds and moving by
		// 0.8.
		SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.Voice] = 0.5f;
		SoundManager.AudioSetting[(int)SoundManager.AUDIO_TYPE.SE] = 0.5f;
		SoundManager.PlayOneShotUISE(3);
		Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0.5f, Camera.main.GetComponent<AudioSource>().oneShotVolume);

		SoundManager.PlayVoice(7, 0.5f);
		AudioSource voice = GameObject.Find("SoundManager").GetComponent<AudioSource>();
		Assert.Equal(0.5f, voice.volume);
		Run(0.3f);
		Assert.Equal(0f, voice.time);
		Run(0.5f);
		Assert.True(voice.time > 0f);
		controllerVoice.stop();
		Assert.False(voice.isPlaying);
	}

	[Fact]
	public void LoadedClipsStayUntilClearedAndUnknownSoundsPlayNothing()
	{
		string path = string.Format(ResourceName.VOICE_PATH, 1);
		AudioClip first = Clip(path, 1f);
		SoundManager.PlayVoice(1, 0f);
		AudioClip second = Clip(path, 1f);
		SoundManager.PlayVoice(1, 0f);
		AudioSource voice = GameObject.Find("SoundManager").GetComponent<AudioSource>();
		// The first clip stays cached for its path until clearLoadedSoundData; after that the
		// newer one is loaded.
		Assert.Same(first, voice.clip);
		SoundManager.clearLoadedSoundData();
		SoundManager.PlayVoice(1, 0f);
		Assert.Same(second, voice.clip);

		SoundManager.PlayOneShotUISE(9);
		// An unregistered UI sound leaves the main camera without an AudioSource.
		Assert.Null(Camera.main.GetComponent<AudioSource>());
	}
}

/*
 * Drives the title scene through a Session with text commands: tapat, tap, wait and show. It reads
 * scene objects directly with GameObject.Find. The seed 3 option fixes the plushy layout so the
 * tests can count and pick plushies. Reopening with keepData keeps the same data folder, which
 * stands for the next run of the game.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The title screen (build index 1): the demo claw, the sound button, the rate button.
public class StartSceneTests
{
	static StartClaw Claw()
	{
		return GameObject.Find("Claw").GetComponent<StartClaw>();
	}

	static List<GameObject> Plushies()
	{
		return GameObject.Find("PlushyGenerator").GetComponent<StartPlushyGenerator>().myPlushies;
	}

	static string TapAt(Session s, GameObject go)
	{
		Vector3 p = go.transform.position;
		// Formats with the invariant culture so the coordinates always use a dot as the decimal
		// mark.
		return s.Run(FormattableString.Invariant($"tapat {p.x} {p.y}"));
	}

	// Each tapped plushy is fetched, dropped in the chute and removed; then the claw roams.
	[Fact]
	public void TappedPlushiesAreFetchedToTheChuteAndRemoved_ThenTheClawRoams()
	{
		Session s = TestHost.Open("start --seed 3");
		// The generator has placed five plushies after one second.
		s.Run("wait 1");
		Assert.Equal(5, Plushies().Count);
		while (Plushies().Count > 0)
		{
			GameObject plushy = Plushies()[0];
			TapAt(s, plushy);
			Assert.Contains("claw: catch", s.Run("show"));
			// Thirteen seconds is enough for the claw to fetch the plushy, drop it in the chute
			// and return to move.
			s.Run("wait 13");
			// A destroyed Unity object compares equal to null.
			Assert.True(plushy == null);
			Assert.Contains("claw: move", s.Run("show"));
		}
		Assert.Contains("Smile", GameObject.Find("Girl").GetComponent<Animator>().triggers);
		Assert.True(Claw().allPlushesCaught);
		float x = Claw().transform.position.x;
		s.Run("wait 3");
		// With no plushies left, the claw keeps moving, so its x position changes within three
		// seconds.
		Assert.NotEqual(x, Claw().transform.position.x);
	}

	// The sound button toggles "Sound", its sprite and volume, and the choice is kept.
	[Fact]
	public void SoundButtonTogglesAndTheChoiceIsKeptForTheNextRun()
	{
		Session s = TestHost.Open("start");
		// Muting gives no output, while unmuting at 237 plays the button sound.
		Assert.Equal("", s.Run("tap SoundButton"));
		Assert.Equal("muted", PlayerPrefs.GetString("Sound"));
		Assert.Contains("SoundButton (5.00, 4.30) sound_off", s.Run("show"));

		s = TestHost.Open("start", keepData: true);
		Assert.Contains("SoundButton (5.00, 4.30) sound_off", s.Run("show"));
		Assert.Equal(0f, GameObject.Find("SoundButton").GetComponent<AudioSource>().volume);
		Assert.Equal("sound: button\n", s.Run("tap SoundButton"));
		Assert.Equal("enabled", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1f, GameObject.Find("SoundButton").GetComponent<AudioSource>().volume);
	}

	// The rate button opens the store page.
	[Fact]
	public void RateButtonOpensTheStorePage()
	{
		Session s = TestHost.Open("start");
		Assert.Equal("open url: market://details?id=com.example.clawmachine\n", s.Run("tap RateAppButton"));
	}

	[Fact]
	public void TapsSendTheClawOnlyWhileItWaitsInMove()
	{
		Session s = TestHost.Open("start --seed 3");
		GameObject first = Plushies()[0];
		GameObject second = Plushies()[1];
		TapAt(s, first);
		// A tap while the claw is still in BEGIN is ignored.
		Assert.Equal(StartClaw.CLAW_STATE_BEGIN, Claw().state);
		s.Run("wait 1");
		TapAt(s, first);
		s.Run("wait 0.5");
		// The second tap comes while the claw is busy with the first plushy, so only the first is
		// removed, leaving 4.
		TapAt(s, second);
		s.Run("wait 13");
		Assert.True(first == null);
		Assert.False(second == null);
		Assert.Equal(4, Plushies().Count);
		Assert.False(Claw().allPlushesCaught);
	}

	[Fact]
	public void SoundStartsEnabledOnANewPhone_AndTheRateButtonOpensOnceAPress()
	{
		Session s = TestHost.Open("start");
		Assert.Equal("enabled", PlayerPrefs.GetString("Sound"));
		// The first tap mutes silently and the second unmutes and plays the sound, so together
		// they print one line.
		Assert.Equal("sound: button\n", s.Run("tap SoundButton") + s.Run("tap SoundButton"));
		s.Run("tap RateAppButton");
		// A second press straight away does nothing; after half a second the button opens the page
		// again.
		Assert.Equal("", s.Run("tap RateAppButton"));
		s.Run("wait 0.5");
		Assert.StartsWith("open url:", s.Run("tap RateAppButton"));
	}

	[Fact]
	public void TheGirlBlinksEverySixSeconds()
	{
		Session s = TestHost.Open("start");
		// No trigger at 5.9 seconds, but Blink appears by 6.1 seconds.
		s.Run("wait 5.9");
		Assert.Empty(GameObject.Find("Girl").GetComponent<Animator>().triggers);
		s.Run("wait 0.2");
		Assert.Contains("Blink", GameObject.Find("Girl").GetComponent<Animator>().triggers);
	}
}

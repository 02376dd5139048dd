/*
 * Plays the game scene in the other modes through the host, opening each mode and level with a
 * fixed seed and tapping Start, and fails on any output containing "error". Until polls 0.1 s at a
 * time and returns the condition's final value, so tests use it both to wait for something and,
 * with Assert.False, to show it did not happen in time. All gathers one component type from every
 * scene object; CatchAt holds an arrow for a computed time to bring the claw over x, then taps
 * Catch. The last tests check the mode hints and their PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// The game scene in modes 2..6 (`game MODE LEVEL`, host/ModeScenes.cs), played through the host:
// each mode's obstacles and the mode hints, then the rules they rest on.
public class ModeScenesTests
{
	// The game opened on that mode and level and Start tapped; no error on the way.
	static Session Play(int mode, int level, int seed = 2, bool keepData = false)
	{
		// keepData false starts from fresh data; true, used for the second session of the DontShow
		// test, keeps the PlayerPrefs the first one wrote.
		Session s = TestHost.Open("game " + mode + " " + level + " --seed " + seed, keepData);
		NoError(s.Run("tap Start"));
		return s;
	}

	static void NoError(string output)
	{
		Assert.DoesNotContain("error", output);
	}

	// Waits (0.1 s at a time) until done, at most that long; false if it never was.
	static bool Until(Session s, Func<bool> done, float seconds)
	{
		// At most seconds * 10 waits: 9.5 s gives 95. done is checked before each wait and once
		// more on return, so a condition already true costs no wait.
		for (int i = 0; i < seconds * 10 && !done(); i++)
		{
			NoError(s.Run("wait 0.1"));
		}
		return done();
	}

	static List<T> All<T>() where T : Component
	{
		// GetComponent gives null for objects without T; these are dropped, and the list keeps the
		// order of SceneObjects.
		return EngineHost.SceneObjects().Select(go => go.GetComponent<T>()).Where(c => c != null).ToList();
	}

	static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static UFOCatcherClaw Claw { get { return Find<UFOCatcherClaw>("Claw"); } }
	static UFOCatcherPlushyGenerator Generator { get { return Find<UFOCatcherPlushyGenerator>("PlushyGenerator"); } }

	// The plushies in play (not crabs, UFOs, coins or power-ups).
	static List<UFOCatcherPlushy> Plushies()
	{
		return Generator.myPlushies.Select(p => p.GetComponent<UFOCatcherPlushy>()).ToList();
	}

	// Holds the arrow that takes the claw over x, then taps Catch.
	static void CatchAt(Session s, float x)
	{
		float dx = x - Claw.transform.position.x;
		// frames is how many frames the claw needs at its constant speed to cover dx; the hold
		// lasts one frame less, and the check after it allows 0.2 either way.
		int frames = Mathf.RoundToInt(Mathf.Abs(dx) / (UFOCatcherClaw.CLAW_VELOCITY_X * EngineHost.FRAME));
		if (frames > 0)
		{
			NoError(s.Run("hold " + (dx < 0 ? "LeftArrow" : "RightArrow") + " "
				+ ((frames - 1) * EngineHost.FRAME).ToString(CultureInfo.InvariantCulture)));
		}
		// The test fails here, before Catch, if the claw ended more than 0.2 from x.
		Assert.InRange(Claw.transform.position.x, x - 0.2f, x + 0.2f);
		NoError(s.Run("tap CatchButton"));
	}

	// ---- every level of every mode starts, its obstacles act

	[Fact]
	public void EveryLevelOfEveryModeStarts_Level11EndsOnTheBonusPlushy()
	{
		// Each mode and level gets its own new session from Play.
		for (int mode = 1; mode <= GameModeAndLevel.NUM_OF_GAME_MODES; mode++)
		{
			for (int level = 1; level <= GameMode.NUM_OF_LEVELS; level++)
			{
				Session s = Play(mode, level);
				NoError(s.Run("wait 1"));
				Assert.NotEmpty(Plushies());
				Assert.Contains("LEVEL: " + level, s.Run("show"));
				if (level == 11)
				{
					// Level 11 holds exactly one plushy of type 19; with one left to catch,
					// choosePlushy must put that type in the box.
					Assert.Single(Plushies(), p => p.type == 19);
					Find<UFOCatcherPlushiesToCatch>("PlushiesToCatch").plushiesToCatch = 1;
					Find<UFOCatcherBoxPlushy>("CatchBoxPlushy").choosePlushy();
					Assert.Contains("CatchBoxPlushy (-6.50, 7.50) " + GameScene.PlushyName(mode, 19), s.Run("show"));
				}
			}
		}
	}

	// Restaurant dishes and Xmas candy canes: they move, carry the plushy that lands on them and
	// send back the claw that drops on them.
	[Theory]
	[InlineData(2, 3)]
	[InlineData(6, 8)]
	public void MovingPlatformsMoveCarryPlushiesAndStopTheClaw(int mode, int level)
	{
		Session s = Play(mode, level);
		NoError(s.Run("wait 1.5"));
		UFOCatcherMovingPlatformBarrier platform = All<UFOCatcherMovingPlatformBarrier>()[0];
		// Stopping the platform keeps it where top is measured; top is its centre plus half its
		// height.
		platform.stop();
		float top = platform.transform.position.y + platform.height / 2f;
		CatchAt(s, platform.transform.position.x);
		// The claw turning back within 1 s shows the platform stopped it; its tips must then be
		// from 0.3 below to 0.6 above the top, with nothing caught.
		Assert.True(Until(s, () => Claw.state == UFOCatcherClaw.CLAW_STATE_RETURN, 1f));
		Assert.InRange(Claw.transform.position.y - UFOCatcherClaw.TIPS_OFFSET_Y, top - 0.3f, top + 0.6f);
		Assert.True(Claw.isPlushyRefNull());

		Vector3 at = platform.transform.position;
		// A plushy made 1.2 above the platform's centre; once it has landed its gravityScale must
		// be 0.
		GameObject plushy = (GameObject)UnityEngine.Object.Instantiate(Generator.plushies[0], at + new Vector3(0f, 1.2f, 0f), Quaternion.identity);
		NoError(s.Run("wait 1"));
		Assert.Equal(0f, plushy.GetComponent<Rigidbody2D>().gravityScale);
		// Restarted, the platform must move more than 1.5 in 1 s, and the plushy must follow it to
		// within 0.2.
		platform.move(1);
		NoError(s.Run("wait 1"));
		float moved = platform.transform.position.x - at.x;
		Assert.True(moved > 1.5f, "platform moved " + moved);
		Assert.InRange(plushy.transform.position.x - at.x, moved - 0.2f, moved + 0.2f);
	}

	[Fact]
	public void BeachCrabStealsAPlushyAndLetsItGo()
	{
		Session s = Play(3, 5);
		UFOCatcherPlushy stolen = null;
		// stolen is set inside the lambda, so when Until returns true it holds the plushy found in
		// that check.
		Assert.True(Until(s, () => (stolen = Plushies().Find(p => p.state == UFOCatcherPlushy.STATE_STOLEN)) != null, 10f));
		BeachModeCrabPlushy crab = All<BeachModeCrabPlushy>()[0];
		Assert.True(crab.catchLeft || crab.catchRight);
		NoError(s.Run("wait 2"));
		// Two seconds on, the plushy is held 1.7 to 1.9 from the crab's x.
		Assert.InRange(Mathf.Abs(stolen.transform.position.x - crab.transform.position.x), 1.7f, 1.9f);
		// Let go within 30 s, it has gravity 1 and its collider on again.
		Assert.True(Until(s, () => stolen.state == UFOCatcherPlushy.STATE_FREE, 30f));
		Assert.Equal(1f, stolen.GetComponent<Rigidbody2D>().gravityScale);
		Assert.True(stolen.GetComponent<Collider2D>().enabled);
	}

	[Fact]
	public void BeachWavesRollAndTheDolphinJumps()
	{
		Session s = Play(3, 11);
		List<BeachModeWaveBarrier> waves = All<BeachModeWaveBarrier>();
		Assert.Equal(2, waves.Count);
		float[] x = waves.Select(w => w.transform.position.x).ToArray();
		NoError(s.Run("wait 1"));
		// The first wave must move right and the second left, each more than 2 in 1 s.
		Assert.True(waves[0].transform.position.x > x[0] + 2f);
		Assert.True(waves[1].transform.position.x < x[1] - 2f);
		Assert.True(Until(s, () => Find<SpriteRenderer>("Dolphin").enabled, 13f));
	}

	[Theory]
	[InlineData(1, "earth", 1f)]
	[InlineData(2, "zero", 0f)]
	[InlineData(4, "moon", 0.16534f)]
	public void SpaceGravityIsWhatTheLevelSays(int level, string gravity, float scale)
	{
		Session s = Play(4, level);
		NoError(s.Run("wait 0.5"));
		Assert.Contains("GravityMessage (14.00, 6.50) " + gravity + " gravity message", s.Run("show"));
		// Every plushy gets the level's scale: 1, 0 or 0.16534 in these cases.
		Assert.All(Plushies(), p => Assert.Equal(scale, p.GetComponent<Rigidbody2D>().gravityScale));
	}

	// Level 10: a plushy on the machine's floor turns the gravity off (every 10 s at most), one that
	// floats up to its top turns it back to earth.
	[Fact]
	public void SpaceLevel10FloorAndTopSwitchTheGravity()
	{
		Session s = Play(4, 10);
		SpaceModeGravityMessage message = Find<SpaceModeGravityMessage>("GravityMessage");
		// Assert.False: no switch to zero gravity in the first 9.5 s; the next line wants it
		// within 2 s more, so between 9.5 and 11.5 s after Start.
		Assert.False(Until(s, () => message.getGravity() == SpaceModeGravityMessage.ZERO_GRAVITY, 9.5f));
		Assert.True(Until(s, () => message.getGravity() == SpaceModeGravityMessage.ZERO_GRAVITY, 2f));
		Assert.Contains("zero gravity message", s.Run("show"));
		Assert.True(Until(s, () => message.getGravity() == SpaceModeGravityMessage.EARTH_GRAVITY, 10f));
		// Only free plushies are checked; stolen, caught or abducted ones are left out.
		Assert.All(Plushies().FindAll(p => p.state == UFOCatcherPlushy.STATE_FREE), p => Assert.Equal(1f, p.GetComponent<Rigidbody2D>().gravityScale));
	}

	// The UFO drops its plushy after one crossing, at a point drawn once for it anywhere over the
	// machine: over several games some drops land in the middle, not all just after the UFO turned.
	[Fact]
	public void SpaceUfoAbductsAPlushyAndDropsIt()
	{
		List<float> drops = new List<float>();
		// Eight seeds, each a new session: the abducted plushy is hidden while the UFO holds it
		// and shown again where it is dropped.
		for (int seed = 1; seed <= 8; seed++)
		{
			Session s = Play(4, 7, seed);
			UFOCatcherPlushy taken = null;
			Assert.True(Until(s, () => (taken = Plushies().Find(p => p.state == UFOCatcherPlushy.STATE_ABDUCTED)) != null, 10f));
			Assert.True(Until(s, () => !taken.GetComponent<SpriteRenderer>().enabled, 2f));
			Assert.Contains("ufo 1 with plushy", s.Run("show"));
			Assert.True(Until(s, () => taken.GetComponent<SpriteRenderer>().enabled, 40f));
			drops.Add(taken.transform.position.x);
			Assert.True(Until(s, () => taken.state == UFOCatcherPlushy.STATE_FREE, 2f));
			Assert.True(taken.GetComponent<Collider2D>().enabled);
		}
		// At least one of the eight drops must land between x 4 and 8.
		Assert.Contains(drops, x => x > 4f && x < 8f);
	}

	[Fact]
	public void CarnivalBalloonsFallAndPopUnderTheClaw()
	{
		Session s = Play(5, 2);
		NoError(s.Run("wait 6"));
		// The rightmost balloon must have fallen below y -3 after 6 s.
		CarnivalModeBalloon balloon = All<CarnivalModeBalloon>().OrderBy(b => b.transform.position.x).Last();
		Assert.True(balloon.transform.position.y < -3f);
		CatchAt(s, balloon.transform.position.x);
		Assert.True(Until(s, () => balloon.state == CarnivalModeBalloon.STATE_POPPED, 2f));
		Assert.Contains("popped balloon", s.Run("show"));
		Assert.True(Claw.isPlushyRefNull());
		// Unity's == on a destroyed object is true against null, so this waits up to 1.1 s for the
		// popped balloon to be destroyed.
		Assert.True(Until(s, () => balloon == null, 1.1f));
	}

	[Fact]
	public void CarnivalFerrisWheelTurnsAndCarriesPlushiesOnItsSeats()
	{
		Session s = Play(5, 4);
		NoError(s.Run("wait 2"));
		Transform wheel = All<CarnivalModeFerrisWheel>()[0].wheel.transform;
		// A kinematic plushy that is not jumbling is taken as one riding a seat.
		UFOCatcherPlushy rider = Plushies().Find(p => p.GetComponent<Rigidbody2D>().isKinematic && !p.jumbleOn);
		Assert.NotNull(rider);
		// Its seat is the one nearest to it.
		Transform seat = All<CarnivalModeFerrisWheelSeat>().OrderBy(t => (t.transform.position - rider.transform.position).magnitude).First().transform;
		Vector3 offset = rider.transform.position - seat.position;
		float angle = wheel.eulerAngles.z;
		Vector3 seatAt = seat.position;
		NoError(s.Run("wait 2"));
		// (d + 540) % 360 - 180 brings the angle change into -180..180: from 350 to 20 degrees, d
		// = -330, +540 = 210, % 360 = 210, -180 = 30, so 25 to 35 degrees in 2 s.
		Assert.InRange((wheel.eulerAngles.z - angle + 540f) % 360f - 180f, 25f, 35f);
		Assert.True((seat.position - seatAt).magnitude > 0.8f);
		// The rider must keep its offset from the seat to within 0.1 while the seat moves more
		// than 0.8.
		Assert.True((rider.transform.position - seat.position - offset).magnitude < 0.1f);
	}

	[Fact]
	public void CarnivalCarouselsMoveAndTheirHorsesRideUpAndDown()
	{
		Session s = Play(5, 6);
		NoError(s.Run("wait 1.5"));
		List<CarnivalModeCarousel> carousels = All<CarnivalModeCarousel>();
		Assert.Equal(3, carousels.Count);
		float[] x = carousels.Select(c => c.transform.position.x).ToArray();
		float[] y = carousels.Select(c => c.horse.transform.position.y).ToArray();
		NoError(s.Run("wait 0.5"));
		for (int i = 0; i < 3; i++)
		{
			// In 0.5 s each carousel moves 0.1 to 0.7, and its horse stays between -3.95 and 1.05
			// while its y changes.
			Assert.InRange(Mathf.Abs(carousels[i].transform.position.x - x[i]), 0.1f, 0.7f);
			Assert.InRange(carousels[i].horse.transform.position.y, -3.95f, 1.05f);
			Assert.NotEqual(y[i], carousels[i].horse.transform.position.y);
		}
	}

	// Left alone, what the rides, the waves and zero gravity move stays inside the machine's walls and
	// above its floor (the bin's floor in the chute), where the claw can still get it.
	[Theory]
	[InlineData(3, 11, 1)]
	[InlineData(4, 10, 1)]
	[InlineData(5, 6, 1)]
	[InlineData(5, 11, 1)]
	public void UntouchedPlushiesStayInsideTheMachine(int mode, int level, int seed)
	{
		Session s = Play(mode, level, seed);
		// Twenty one-second waits, every plushy checked after each; the message names the plushy,
		// its place and the second.
		for (int second = 0; second < 20; second++)
		{
			NoError(s.Run("wait 1"));
			foreach (UFOCatcherPlushy p in All<UFOCatcherPlushy>())
			{
				Vector3 at = p.transform.position;
				// Left of x -3.5 the bound is the chute's -5.5; elsewhere it is
				// GameScene.FLOOR_TOP.
				bool inside = at.x > -9.2f && at.x < 18.2f && at.y > (at.x < -3.5f ? -5.5f : GameScene.FLOOR_TOP);
				Assert.True(inside, p.name + " at " + at.x + ", " + at.y + " after " + (second + 1) + " s");
			}
		}
	}

	// ---- the hints show at Start and go when the claw moves or the game pauses

	[Theory]
	[InlineData(3, 5, "crab hint")]
	[InlineData(4, 2, "gravity hint")]
	[InlineData(4, 7, "ufo hint")]
	[InlineData(5, 3, "balloon hint")]
	[InlineData(5, 8, "wheel carousel hint")]
	public void HintShowsAtStartAndGoesWhenTheClawMoves(int mode, int level, string hint)
	{
		Session s = Play(mode, level);
		NoError(s.Run("wait 1.5"));
		Assert.Contains(hint, s.Run("show"));
		// Holding the arrow 0.2 s moves the claw, which must remove the hint and the Hints object.
		NoError(s.Run("hold RightArrow 0.2"));
		Assert.DoesNotContain(hint, s.Run("show"));
		Assert.Null(GameObject.Find("Hints"));
	}

	[Theory]
	[InlineData(3, 6, "crab hint", "BeachModeHint1")]
	[InlineData(4, 1, "gravity hint", "SpaceModeHint1")]
	[InlineData(4, 11, "ufo hint", "SpaceModeHint2")]
	[InlineData(5, 2, "balloon hint", "CarnivalModeHint1")]
	[InlineData(5, 5, "wheel carousel hint", "CarnivalModeHint2")]
	public void DontShowAgainTogglesItsPrefAndKeepsTheHintAwayNextTime(int mode, int level, string hint, string pref)
	{
		Session s = Play(mode, level);
		NoError(s.Run("wait 1.5"));
		// Three taps toggle the pref to disabled, enabled and disabled again; the hint stays up in
		// this session.
		NoError(s.Run("tap DontShow"));
		Assert.Equal("disabled", PlayerPrefs.GetString(pref));
		Assert.Contains("DontShow (7.00, -0.10) dont show again tick", s.Run("show"));
		NoError(s.Run("tap DontShow"));
		Assert.Equal("enabled", PlayerPrefs.GetString(pref));
		Assert.DoesNotContain("dont show again tick", s.Run("show"));
		NoError(s.Run("tap DontShow"));
		Assert.Contains(hint, s.Run("show"));

		// The new session keeps the disabled pref, so no hint and no Hints object.
		s = Play(mode, level, 2, true);
		NoError(s.Run("wait 1.5"));
		Assert.DoesNotContain(hint, s.Run("show"));
		Assert.Null(GameObject.Find("Hints"));
	}

	// ---- the rules the hints rest on

	[Theory]
	[InlineData(3, 5, "PauseButton")]
	[InlineData(4, 3, "PauseButton")]
	[InlineData(5, 4, "PauseButton")]
	[InlineData(4, 3, "GravityHints(Clone)")]
	[InlineData(4, 8, "UFOHints(Clone)")]
	[InlineData(5, 2, "BalloonHints(Clone)")]
	[InlineData(5, 6, "WheelCarouselHints(Clone)")]
	public void HintGoesWhenTheGamePausesOrWhenTouched(int mode, int level, string tap)
	{
		Session s = Play(mode, level);
		NoError(s.Run("wait 1.5"));
		Assert.Contains(" hint", s.Run("show"));
		NoError(s.Run("tap " + tap));
		NoError(s.Run("wait 0.1"));
		Assert.DoesNotContain(" hint", s.Run("show"));
		// After tapping the UFO hint only the hint text is checked, not the Hints object.
		if (tap != "UFOHints(Clone)")
		{
			Assert.Null(GameObject.Find("Hints"));
		}
	}

	[Theory]
	[InlineData(3, 1)]
	[InlineData(3, 4)]
	[InlineData(3, 8)]
	[InlineData(5, 1)]
	[InlineData(5, 7)]
	[InlineData(5, 9)]
	[InlineData(5, 11)]
	public void NoHintOnTheOtherLevels(int mode, int level)
	{
		Session s = Play(mode, level);
		NoError(s.Run("wait 1.5"));
		// The leading space makes " hint" match any hint's text.
		Assert.DoesNotContain(" hint", s.Run("show"));
	}
}

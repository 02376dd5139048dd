using System.Globalization;
using UnityEngine;
using Xunit;

// The UFO catcher scene in Normal mode (`game 1 LEVEL`), played through the host.
public class GameSceneTests
{
	// A new phone with the sound on (as the title screen leaves it), the game opened and Start tapped.
	static Session Play(int level = 1, int seed = 3, string prefKey = null)
	{
		TestHost.NewData();
		EngineHost.Reset();
		PlayerPrefs.SetString("Sound", "enabled");
		if (prefKey != null)
		{
			// Four games already counted, so the one win these tests play is the fifth, which
			// RateGamePromptOnTheFifthWin needs.
			PlayerPrefs.SetInt(prefKey, 4);
		}
		Session s = TestHost.Open("game 1 " + level + " --seed " + seed, true);
		s.Run("tap Start");
		s.Run("wait 2");
		return s;
	}

	static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static UFOCatcherClaw Claw { get { return Find<UFOCatcherClaw>("Claw"); } }
	static UFOCatcherGameMode Game { get { return Find<UFOCatcherGameMode>("GameMode"); } }
	static UFOCatcherTriesLeft Tries { get { return Find<UFOCatcherTriesLeft>("Tries"); } }
	static UFOCatcherPlushiesToCatch ToCatch { get { return Find<UFOCatcherPlushiesToCatch>("PlushiesToCatch"); } }
	static UFOCatcherPlushyGenerator Generator { get { return Find<UFOCatcherPlushyGenerator>("PlushyGenerator"); } }
	static UFOCatcherBoxPlushy Box { get { return Find<UFOCatcherBoxPlushy>("CatchBoxPlushy"); } }
	static PowerUps PowerUps { get { return GameModeAndLevel.current.powerUps; } }

	// The first plushy whose type is (or, with wrong, is not) the one in the box.
	static GameObject Plushy(bool wrong = false)
	{
		return Generator.myPlushies.Find(p => (p.GetComponent<UFOCatcherPlushy>().type == Box.currentPlushy) != wrong);
	}

	// Holds the arrow that takes the claw over x.
	static string MoveOver(Session s, float x)
	{
		float dx = x - Claw.transform.position.x;
		// The number of whole frames the claw needs at its set speed to cover dx; zero means it is
		// already within half a frame's move of x and nothing is held.
		int frames = Mathf.RoundToInt(Mathf.Abs(dx) / (UFOCatcherClaw.CLAW_VELOCITY_X * EngineHost.FRAME));
		if (frames == 0)
		{
			return "";
		}
		// The hold lasts frames - 1 frame lengths. It is written with the invariant culture so a
		// comma-decimal locale cannot break the command.
		string seconds = ((frames - 1) * EngineHost.FRAME).ToString(CultureInfo.InvariantCulture);
		return s.Run("hold " + (dx < 0 ? "LeftArrow" : "RightArrow") + " " + seconds);
	}

	// Moves the claw over x, taps Catch, then waits until the claw is back from the bin and what it
	// dropped there has been judged. Returns everything printed meanwhile.
	static string CatchAt(Session s, float x, float after = 2f)
	{
		string output = MoveOver(s, x) + s.Run("tap CatchButton");
		// Polls for at most 40 × 0.5 s = 20 s until the claw is back in its move state, then waits
		// `after` seconds more so the bin's judgement is printed.
		for (int i = 0; i < 40 && Claw.state != UFOCatcherClaw.CLAW_STATE_MOVE; i++)
		{
			output += s.Run("wait 0.5");
		}
		return output + s.Run("wait " + after.ToString(CultureInfo.InvariantCulture));
	}

	static string CatchTargets(Session s, int n)
	{
		string output = "";
		for (int i = 0; i < n; i++)
		{
			// The target is looked up again each time, because after each catch the box picks the
			// next type.
			output += CatchAt(s, Plushy().transform.position.x);
		}
		return output;
	}

	// Start sets the level up.
	[Fact]
	public void StartShowsLevelHeartsCountTargetPlushiesAndDrops()
	{
		Session s = Play();
		string screen = s.Run("show");
		Assert.Contains("Level/Canvas/Text (-1.00, 8.00) \"LEVEL: 1\"", screen);
		Assert.Contains("\"PLUSHIES TO CATCH: 3\"", screen);
		Assert.Contains("Tries/Heart3", screen);
		Assert.Contains("CatchBoxPlushy (-6.50, 7.50) " + GameScene.PlushyName(1, Box.currentPlushy), screen);
		Assert.DoesNotContain("Start (", screen);
		Assert.Contains("claw: move", screen);
		Assert.Contains("game: play", screen);
		// These counts hold for the fixed seed 3 that Play uses by default.
		Assert.Equal(5, Generator.myPlushies.Count);
		Assert.Equal(2, Find<UFOCatcherCreditCoinGenerator>("CreditCoinGenerator").coins.Count);
		Assert.Single(Find<PowerUpsMenu>("PowerUps").powerUpsList);
	}

	// The arrows bring the claw over the target; caught and dropped in the bin: good job.
	[Fact]
	public void TargetCaughtAndDroppedInTheBinCountsDownAndPicksTheNext()
	{
		Session s = Play();
		GameObject target = Plushy();
		string output = CatchAt(s, target.transform.position.x);
		Assert.Contains("sound: drop plushy", output);
		Assert.Contains("sound: good job", output);
		// Uses == rather than Assert.Null, so that a destroyed object counts as gone.
		Assert.True(target == null);
		Assert.Equal(2, ToCatch.plushiesToCatch);
		Assert.Contains("\"PLUSHIES TO CATCH: 2\"", s.Run("show"));
		Assert.Equal(2, Box.caughtPlushies.Count);
		Assert.Equal(3, Tries.tries);
	}

	// A plushy of another type costs a heart and shows the wrong sign.
	[Fact]
	public void WrongPlushyInTheBinCostsAHeart()
	{
		Session s = Play();
		// Only a short wait after the drop, so the wrong sign is still on screen when it is shown
		// below.
		string output = CatchAt(s, Plushy(true).transform.position.x, 0.2f);
		Assert.Contains("sound: wrong", output);
		string screen = s.Run("show");
		Assert.Contains("WrongPlushy", screen);
		Assert.DoesNotContain("Tries/Heart3", screen);
		Assert.Equal(2, Tries.tries);
		Assert.Equal(3, ToCatch.plushiesToCatch);
	}

	// The last target caught wins: stars, credits won and total, saved; Next Level loads level 2.
	[Fact]
	public void WinShowsStarsAndCreditsSavesAndNextLevelLoadsTheNextLevel()
	{
		Session s = Play();
		string output = CatchTargets(s, 3) + s.Run("wait 1.5");
		string screen = s.Run("show");
		Assert.Contains("sound: success", output);
		Assert.Contains("game: gameover", screen);
		Assert.Contains("\"CREDITS WON: 3\"", screen);
		Assert.Contains("\"TOTAL CREDITS: 3\"", screen);
		// Counting by splitting gives one piece more than there are matches: three stars give four
		// pieces.
		Assert.Equal(3, screen.Split("Star(Clone)").Length - 1);
		GameModeAndLevel saved = SaveLoad.Load();
		Assert.Equal(3, saved.getCredits());
		Assert.Equal(3, saved.gameModes[0].scores[0]);
		output = s.Run("tap NextLevel") + s.Run("wait 0.6");
		Assert.Contains("load scene 6", output);
		s.Run("tap Start");
		Assert.Contains("\"LEVEL: 2\"", s.Run("show"));
	}

	// The third wrong plushy: jumblers stop, the lose screen, the level's score 0 saved.
	[Fact]
	public void ThreeWrongPlushiesLoseStopTheJumblersAndSaveScoreZero()
	{
		Session s = Play(3, 3);
		// Level 3 is given a score of 3 first, so the 0 saved after the loss must have overwritten
		// it.
		GameModeAndLevel.current.gameModes[0].setScore(2, 3);
		string output = "";
		// The loop guard of 20 tries keeps a missed catch from looping for ever; three wrong drops
		// should end it.
		for (int i = 0; i < 20 && Tries.tries > 0; i++)
		{
			output += CatchAt(s, Plushy(true).transform.position.x);
		}
		output += s.Run("wait 1");
		string screen = s.Run("show");
		Assert.Contains("sound: game over", output);
		Assert.Contains("Lose(Clone)/PlayAgain", screen);
		Assert.DoesNotContain("Heart", screen);
		Assert.False(Find<UFOCatcherJumbler>("Jumbler1").getIsMoving());
		Assert.Equal(0, SaveLoad.Load().gameModes[0].scores[2]);
		Assert.Contains("load scene 6", s.Run("tap PlayAgain") + s.Run("wait 0.6"));
		Assert.Contains("game: ready", s.Run("show"));
	}

	// The pause button, Escape and going to the background each pause: time stands still,
	// sound is paused, and the next touch only closes the pause menu; the game goes on where it was.
	[Theory]
	[InlineData("tap PauseButton")]
	[InlineData("key escape")]
	[InlineData("background")]
	public void PauseHoldsTheGameUntilTheMenuIsTouched(string pause)
	{
		Session s = Play();
		// The claw is sent down first, so a moving claw shows whether time really stands still.
		s.Run("tap CatchButton");
		s.Run(pause);
		// Needed for the background case; for the other two cases it should change nothing.
		s.Run("foreground");
		float y = Claw.transform.position.y;
		s.Run("wait 1");
		Assert.Equal(y, Claw.transform.position.y);
		Assert.Contains("PauseMenu(Clone)", s.Run("show"));
		Assert.Equal(UFOCatcherGameMode.UFO_GAME_STATE_PAUSE, Game.getGameState());
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		// This touch only closes the menu: the claw's x stays where it was, although an arrow was
		// tapped.
		s.Run("tap LeftArrow");
		Assert.Equal(UFOCatcherGameMode.UFO_GAME_STATE_PLAY, Game.getGameState());
		Assert.Equal(-2f, Claw.transform.position.x);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.DoesNotContain("PauseMenu", s.Run("show"));
		// After the resume the claw goes on down from where it stopped.
		s.Run("wait 0.2");
		Assert.True(Claw.transform.position.y < y);
	}

	// A power-up caught and dropped in the bin: its count + 1, shown and saved.
	[Fact]
	public void PowerUpDroppedInTheBinCountsUpAndIsSaved()
	{
		Session s = Play();
		GameObject stop = Find<PowerUpsMenu>("PowerUps").powerUpsList[0];
		Assert.NotNull(stop.GetComponent<StopJumblerPowerUp>());
		string output = CatchAt(s, stop.transform.position.x);
		Assert.Contains("sound: power up", output);
		Assert.DoesNotContain("sound: wrong", output);
		Assert.True(stop == null);
		Assert.Equal(1, PowerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER));
		Assert.Contains("PowerUps/StopPowerUp/Text (6.50, -8.50) \"x1\"", s.Run("show"));
		Assert.Equal(1, SaveLoad.Load().powerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER));
		Assert.Equal(3, Tries.tries);
	}

	// Life gives a heart back, only with a count above 0 and below 3 hearts.
	[Fact]
	public void LifeGivesAHeartBackOnlyWithACountAndBelowThreeHearts()
	{
		Session s = Play();
		CatchAt(s, Plushy(true).transform.position.x);
		Assert.Equal(2, Tries.tries);
		// With a count of 0 the tap does nothing.
		s.Run("tap PowerUps/LifePowerUp");
		Assert.Equal(2, Tries.tries);
		// Two lives are added: one brings the heart back and one is left over, which is the x1
		// checked below.
		PowerUps.increaseCount(PowerUps.POWERUP_LIFE);
		PowerUps.increaseCount(PowerUps.POWERUP_LIFE);
		s.Run("tap PowerUps/LifePowerUp");
		s.Run("wait 0.5");
		Assert.Equal(3, Tries.tries);
		Assert.Contains("Tries/Heart3", s.Run("show"));
		// At 3 hearts the tap must not use up the remaining life.
		s.Run("tap PowerUps/LifePowerUp");
		Assert.Equal(3, Tries.tries);
		Assert.Equal(1, PowerUps.getCount(PowerUps.POWERUP_LIFE));
		Assert.Contains("PowerUps/LifePowerUp/Text (3.50, -8.50) \"x1\"", s.Run("show"));
	}

	// Stop holds both jumblers at their ends for 10 s, only with a count above 0.
	[Fact]
	public void StopHoldsTheJumblersForTenSeconds()
	{
		Session s = Play(3);
		UFOCatcherJumbler jumbler = Find<UFOCatcherJumbler>("Jumbler1");
		Assert.True(jumbler.getIsMoving());
		// With a count of 0 the tap leaves the jumblers moving.
		s.Run("tap PowerUps/StopPowerUp");
		Assert.True(jumbler.getIsMoving());
		PowerUps.increaseCount(PowerUps.POWERUP_STOP_JUMBLER);
		s.Run("tap PowerUps/StopPowerUp");
		Assert.False(jumbler.getIsMoving());
		Assert.Equal(0, PowerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER));
		// 9.5 s is still inside the 10 s hold; the 0.6 s after it goes past the hold.
		s.Run("wait 9.5");
		Assert.False(jumbler.getIsMoving());
		// The jumbler is held at its end, checked to 3 decimal places.
		Assert.Equal(-4.709375f, jumbler.transform.position.x, 3);
		s.Run("wait 0.6");
		Assert.True(jumbler.getIsMoving());
	}

	// Drops the claw at x 4 as level 4's moving platform comes under it (its edge, not the plushy
	// that rides in its middle); returns the lowest the claw's tips got and the platform's top.
	static float[] DropOnPlatform(Session s)
	{
		UFOCatcherMovingPlatformBarrier platform = EngineHost.SceneObjects()
			.Find(o => o.GetComponent<NormalModePlatformBarrier>() != null).GetComponent<NormalModePlatformBarrier>();
		MoveOver(s, 4f);
		// Waits in 0.02 s steps, for at most 20 s, until the platform's x half a second ahead is
		// within 0.1 of 2.7. That half second gives the claw time to come down onto its edge.
		for (int i = 0; i < 1000; i++)
		{
			float dir = platform.getState() == UFOCatcherMovingPlatformBarrier.PLATFORM_STATE_MOVE_RIGHT ? 1f : -1f;
			if (Mathf.Abs(platform.transform.position.x + dir * NormalModePlatformBarrier.TOP_SPEED * 0.5f - 2.7f) < 0.1f)
			{
				break;
			}
			s.Run("wait 0.02");
		}
		float lowest = Claw.transform.position.y;
		s.Run("tap CatchButton");
		// Samples the claw's height every 0.02 s while it descends, for at most 4 s, keeping the
		// lowest value.
		for (int i = 0; i < 200 && Claw.state == UFOCatcherClaw.CLAW_STATE_CATCH; i++)
		{
			s.Run("wait 0.02");
			lowest = Mathf.Min(lowest, Claw.transform.position.y);
		}
		s.Run("wait 3");
		// The tips lie TIPS_OFFSET_Y below the claw, and the platform's top lies half its height
		// above its centre.
		return new float[] { lowest - UFOCatcherClaw.TIPS_OFFSET_Y, platform.transform.position.y + NormalModePlatformBarrier.PLATFORM_HEIGHT / 2f };
	}

	// Transparent lets the claw pass through a platform for 10 s, only with a count above 0.
	[Fact]
	public void TransparentClawPassesThePlatform()
	{
		Session s = Play(4);
		s.Run("tap PowerUps/TransparentPowerUp");
		Assert.False(Claw.getIsTransparent());
		float[] stopped = DropOnPlatform(s);
		// Without the power-up the tips stop no more than 0.2 below the platform's top.
		Assert.True(stopped[0] > stopped[1] - 0.2f);
		PowerUps.increaseCount(PowerUps.POWERUP_TRANSPARENT_CLAW);
		s.Run("tap PowerUps/TransparentPowerUp");
		Assert.True(Claw.getIsTransparent());
		float[] passed = DropOnPlatform(s);
		// With the power-up the tips pass at least 1 below the top.
		Assert.True(passed[0] < passed[1] - 1f);
		// The 10 s run from the tap, and the drop has already used part of them, so they are over
		// by now.
		s.Run("wait 10");
		Assert.False(Claw.getIsTransparent());
	}

	// A credit coin dropped in the bin is one credit caught, added at the win.
	[Fact]
	public void CoinDroppedInTheBinAddsACreditAtTheWin()
	{
		Session s = Play();
		UFOCatcherCreditCoinGenerator coins = Find<UFOCatcherCreditCoinGenerator>("CreditCoinGenerator");
		string output = CatchAt(s, coins.coins[0].transform.position.x);
		Assert.Contains("sound: power up", output);
		Assert.Equal(1, coins.getCreditsCaught());
		Assert.Single(coins.coins);
		Assert.Equal(3, Tries.tries);
		Assert.Equal(3, ToCatch.plushiesToCatch);
		CatchTargets(s, 3);
		string screen = s.Run("wait 1.5") + s.Run("show");
		// The coin is shown added on top of the 3 credits the level pays.
		Assert.Contains("\"CREDITS WON: 3+1\"", screen);
		Assert.Contains("\"TOTAL CREDITS: 4\"", screen);
		Assert.Equal(4, SaveLoad.Load().getCredits());
	}

	// On the 5th win the rate-game prompt; Yes opens the store page and never asks again,
	// Later starts the count again, Never never asks again.
	[Theory]
	[InlineData("Yes", "disabled", 5)]
	[InlineData("Later", "", 0)]
	[InlineData("Never", "disabled", 5)]
	public void RateGamePromptOnTheFifthWin(string button, string show, int games)
	{
		Session s = Play(1, 3, RateGamePref.NUM_OF_GAMES_KEY);
		CatchTargets(s, 3);
		string screen = s.Run("wait 2.8") + s.Run("show");
		Assert.Contains("RateGame(Clone)/Text (0.00, 1.80) \"" + TextManager.GetText("Rate Game 1") + "\"", screen);
		Assert.Contains("RateGame(Clone)/Later/Text (0.00, 0.30) \"LATER\"", screen);
		string output = s.Run("tap RateGame(Clone)/" + button) + s.Run("wait 0.2");
		Assert.Equal(button == "Yes", output.Contains("open url: market://details?id=com.soldaren.superclawmachine"));
		Assert.DoesNotContain("RateGame", s.Run("show"));
		// The prompt closes where it is; no button loads a scene.
		Assert.DoesNotContain("load scene", output);
		Assert.Equal(show, PlayerPrefs.GetString(RateGamePref.SHOW_RATE_GAME_KEY));
		Assert.Equal(games, PlayerPrefs.GetInt(RateGamePref.NUM_OF_GAMES_KEY));
	}

	// ---- the rules these rest on ----

	// Wins at once with that many hearts left (the last plushy of the level caught); returns the screen.
	static string WinNow(Session s, int hearts)
	{
		// Takes hearts away down to the number asked for: with hearts = 1, two decreases.
		for (int i = hearts; i < 3; i++)
		{
			Tries.decrease();
		}
		// With one target left, this decrease is the last catch, and it takes the win path.
		ToCatch.plushiesToCatch = 1;
		ToCatch.decrease();
		return s.Run("wait 1.5") + s.Run("show");
	}

	/// <summary>
	/// Credits are 2 + level - lost hearts: level 1 with 3 hearts gives 3, with 1 heart gives 1,
	/// and level 10 with 2 hearts gives 11. Level 11 pays 15 less lost hearts, so 1 heart gives 13.
	/// There is no NextLevel after level 11.
	/// </summary>
	[Theory]
	[InlineData(1, 3, "3")]
	[InlineData(1, 1, "1")]
	[InlineData(10, 2, "11")]
	[InlineData(11, 3, "15")]
	[InlineData(11, 1, "13")]
	public void CreditsWonAreTwoPlusLevelLessLostHearts_FifteenOnLevelEleven(int level, int hearts, string won)
	{
		string screen = WinNow(Play(level), hearts);
		Assert.Contains("\"CREDITS WON: " + won + "\"", screen);
		Assert.Equal(hearts, screen.Split("Star(Clone)").Length - 1);
		Assert.Equal(hearts, SaveLoad.Load().gameModes[0].scores[level - 1]);
		Assert.Equal(level != 11, screen.Contains("NextLevel"));
	}

	[Fact]
	public void CompleteSetAndPerfectScorePayFiftyOnlyAtTheFirstWin()
	{
		Session s = Play();
		GameMode normal = GameModeAndLevel.current.gameModes[0];
		for (int t = 0; t < GameMode.NUM_OF_PLUSHIES; t++)
		{
			normal.setCaughtPlushy(t);
		}
		// Starts at l = 1 so that level 1 is left unscored, and this win is what makes the perfect
		// score.
		for (int l = 1; l < GameMode.NUM_OF_LEVELS; l++)
		{
			normal.setScore(l, GameMode.MAX_SCORE);
		}
		string screen = WinNow(s, 3);
		Assert.Contains("\"CREDITS WON: 3+50+50\"", screen);
		Assert.Contains("Win(Clone)/CompleteSetBadge", screen);
		Assert.Contains("Win(Clone)/PerfectScoreBadge", screen);
		Assert.Contains("BonusPlushy(Clone)", screen);
		// 3 + 50 + 50 = 103.
		Assert.Equal(103, SaveLoad.Load().getCredits());
		s.Run("tap PlayAgain");
		s.Run("wait 0.6");
		s.Run("tap Start");
		screen = WinNow(s, 3);
		Assert.Contains("\"CREDITS WON: 3\"", screen);
		Assert.DoesNotContain("Badge", screen);
		// 103 + 3 = 106; the second win pays no bonus. This reads the current data, not the saved
		// data.
		Assert.Equal(106, GameModeAndLevel.current.getCredits());
	}

	// The claw takes a plushy whose catch point is within 0.35 of its x; else it reaches the floor and goes back up empty.
	[Theory]
	[InlineData(0.3f, true)]
	[InlineData(-0.3f, true)]
	[InlineData(0.45f, false)]
	public void ClawCatchesOnlyWithinItsCatchArea(float dx, bool caught)
	{
		Session s = Play();
		GameObject target = Plushy();
		// Puts the target dx from the claw: 0.3 is inside the 0.35 catch area and 0.45 is outside
		// it.
		target.transform.position = new Vector3(Claw.transform.position.x + dx, target.transform.position.y, 0f);
		s.Run("tap CatchButton");
		s.Run("wait 1.6");
		Assert.Equal(caught ? UFOCatcherClaw.CLAW_STATE_CAUGHT : UFOCatcherClaw.CLAW_STATE_RETURN, Claw.state);
		Assert.Equal(caught, target.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_CAUGHT);
	}

	[Fact]
	public void PauseBeforeStartResumesReadyAndStartStillWorks()
	{
		// Opened without the extra argument, so the game sits ready; the first Start tap only
		// closes the pause menu.
		Session s = TestHost.Open("game 1 1 --seed 3");
		s.Run("tap PauseButton");
		s.Run("tap Start");
		Assert.Equal(UFOCatcherGameMode.UFO_GAME_STATE_READY, Game.getGameState());
		s.Run("tap Start");
		Assert.Equal(UFOCatcherGameMode.UFO_GAME_STATE_PLAY, Game.getGameState());
	}

	[Fact]
	public void NoPauseFromTheButtonOrTheBackgroundOnceTheGameIsOver()
	{
		Session s = Play();
		WinNow(s, 3);
		s.Run("tap PauseButton");
		s.Run("background");
		Assert.Equal(UFOCatcherGameMode.UFO_GAME_STATE_GAMEOVER, Game.getGameState());
		Assert.DoesNotContain("PauseMenu", s.Run("show"));
		Assert.Equal(1f, Time.timeScale);
	}
}

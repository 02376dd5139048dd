/*
 * Checks the saved-progress rules of GameModeAndLevel, GameMode, GashaponMode and PowerUps, plus
 * the rate-game prompt counter in RateGamePref. Each test starts from Fresh, which points the game
 * at an empty data folder and clears the loaded game. Reading GameModeAndLevel.current after it is
 * set to null must hand back a game built from whatever that folder holds. The restart test
 * depends on this: it saves, clears current and reads it again to get a separately loaded copy.
 * The rate-prompt tests call EngineHost.Reset between runs, so any count that survives must come
 * from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

// The rules of the saved progress (src/Save) and of the rate-game prompt (RateGamePref).
public class SaveTests
{
	// A new phone: empty data folder, no game loaded yet.
	static GameModeAndLevel Fresh()
	{
		// A new folder each time means no saved game or PlayerPrefs left over from an earlier
		// test.
		TestHost.NewData();
		EngineHost.Reset();
		// Setting current to null makes the next read load or build a game again, instead of
		// reusing the last test's object.
		GameModeAndLevel.current = null;
		return GameModeAndLevel.current;
	}

	[Fact]
	public void NewGameStartsAtModeOneLevelOneWithNoCredits_CreditsAddAndAreSpent()
	{
		GameModeAndLevel game = Fresh();
		Assert.Equal(1, game.getCurrentMode());
		Assert.Equal(1, game.getCurrentLevel());
		Assert.Equal(0, game.getCredits());
		game.addCredits(20);
		game.addCredits(7);
		Assert.Equal(27, game.getCredits());
		// A negative amount spends credits, so 27 - 25 leaves 2.
		game.addCredits(-25);
		Assert.Equal(2, game.getCredits());
	}

	[Fact]
	public void ScoreIsStoredAsGivenAndMaxLevelKeepsTheHighest()
	{
		GameMode mode = Fresh().gameModes[2];
		mode.setScore(0, 3);
		// Unlike maxLevel, a score overwrites the old one even when it is lower (3 becomes 0).
		mode.setScore(0, 0);
		Assert.Equal(0, mode.scores[0]);
		mode.setMaxLevel(4);
		mode.setMaxLevel(2);
		Assert.Equal(4, mode.maxLevel);
	}

	[Fact]
	public void CompleteSetPaysOnce()
	{
		GameMode mode = Fresh().gameModes[0];
		// Catches plushies 0 to 18, which is 19 of the 20, so the set is still open.
		for (int i = 0; i < 19; i++)
		{
			mode.setCaughtPlushy(i);
		}
		Assert.False(mode.areAllPlushiesCaught());
		Assert.False(mode.getIsSetComplete());
		mode.setCaughtPlushy(19);
		// UFOCatcherWin's test for the +50 bonus, on two wins in a row
		Assert.True(!mode.getIsSetComplete() && mode.areAllPlushiesCaught());
		Assert.False(!mode.getIsSetComplete() && mode.areAllPlushiesCaught());
	}

	[Fact]
	public void PerfectScorePaysOnceWhenEveryLevelHasThreeStars()
	{
		GameMode mode = Fresh().gameModes[5];
		for (int i = 0; i < GameMode.NUM_OF_LEVELS; i++)
		{
			mode.setScore(i, GameMode.MAX_SCORE);
		}
		// Lowering level 10 to 2 after every level had the max score breaks the perfect score.
		mode.setScore(10, 2);
		Assert.False(mode.checkPerfectScore());
		Assert.False(mode.getIsPerfectScore());
		mode.setScore(10, GameMode.MAX_SCORE);
		// As with the plushy set, the second check fails because checkPerfectScore sets the
		// perfect flag.
		Assert.True(!mode.getIsPerfectScore() && mode.checkPerfectScore());
		Assert.False(!mode.getIsPerfectScore() && mode.checkPerfectScore());
	}

	[Fact]
	public void GashaponSetIsCompleteOnceEachOfTheFiftyPrizesIsWon()
	{
		GashaponMode gashapon = Fresh().gashaponMode;
		for (int i = 0; i < 49; i++)
		{
			gashapon.increaseCount(i);
		}
		// Winning prize 0 a second time raises its count to 2, but the set still has only 49
		// distinct prizes.
		gashapon.increaseCount(0);
		Assert.Equal(2, gashapon.getCount(0));
		Assert.False(gashapon.checkIsSetComplete());
		Assert.False(gashapon.getIsSetComplete());
		gashapon.increaseCount(49);
		Assert.True(gashapon.checkIsSetComplete());
		Assert.True(gashapon.getIsSetComplete());
	}

	[Fact]
	public void PowerUpsCountUpAndAreUsedOneByOne()
	{
		PowerUps powerUps = Fresh().powerUps;
		Assert.Equal(0, powerUps.getCount(PowerUps.POWERUP_LIFE));
		powerUps.increaseCount(PowerUps.POWERUP_STOP_JUMBLER);
		powerUps.increaseCount(PowerUps.POWERUP_STOP_JUMBLER);
		// Two adds and one use leave 1, and the other power-ups stay at 0.
		powerUps.usePowerUp(PowerUps.POWERUP_STOP_JUMBLER);
		Assert.Equal(1, powerUps.getCount(PowerUps.POWERUP_STOP_JUMBLER));
		Assert.Equal(0, powerUps.getCount(PowerUps.POWERUP_TRANSPARENT_CLAW));
	}

	[Fact]
	public void SavedProgressLoadsBackAfterARestart()
	{
		GameModeAndLevel game = Fresh();
		game.setCurrentMode(4);
		game.setCurrentLevel(7);
		game.addCredits(31);
		game.gameModes[3].setScore(6, 2);
		game.gameModes[3].setMaxLevel(6);
		game.gameModes[3].setCaughtPlushy(12);
		game.gashaponMode.increaseCount(33);
		game.powerUps.increaseCount(PowerUps.POWERUP_TRANSPARENT_CLAW);
		SaveLoad.Save();

		// Clearing current makes the next read load from the saved file, so loaded is a different
		// object from game.
		GameModeAndLevel.current = null;
		GameModeAndLevel loaded = GameModeAndLevel.current;
		Assert.NotSame(game, loaded);
		Assert.Equal(4, loaded.getCurrentMode());
		Assert.Equal(7, loaded.getCurrentLevel());
		Assert.Equal(31, loaded.getCredits());
		Assert.Equal(2, loaded.gameModes[3].scores[6]);
		Assert.Equal(6, loaded.gameModes[3].maxLevel);
		Assert.True(loaded.gameModes[3].caughtPlushies[12]);
		Assert.Equal(1, loaded.gashaponMode.getCount(33));
		Assert.Equal(1, loaded.powerUps.getCount(PowerUps.POWERUP_TRANSPARENT_CLAW));

		// another data folder holds no saved game
		Assert.Equal(0, Fresh().getCredits());
	}

	/// <summary>
	/// Counts how many of the given number of wins answered true, meaning the rate prompt was
	/// shown.
	/// </summary>
	static int PromptsIn(int wins)
	{
		int prompts = 0;
		for (int i = 0; i < wins; i++)
		{
			if (RateGamePref.increaseNumOfGames())
			{
				prompts++;
			}
		}
		return prompts;
	}

	[Fact]
	public void RatePromptComesOnEveryFifthWin()
	{
		Fresh();
		Assert.Equal(0, PromptsIn(4));
		// After four wins with no prompt, the fifth win prompts; the next five wins then prompt
		// once.
		Assert.True(RateGamePref.increaseNumOfGames());
		Assert.Equal(1, PromptsIn(5));
	}

	[Fact]
	public void RatePromptLaterCountsFiveWinsAgain_KeptAcrossRuns()
	{
		Fresh();
		PromptsIn(3);
		// Later resets the count after 3 wins. After a restart, 4 more wins give no prompt and the
		// fifth gives one, so the reset was stored.
		RateGamePref.laterShowRateGame();
		EngineHost.Reset();
		Assert.Equal(0, PromptsIn(4));
		Assert.True(RateGamePref.increaseNumOfGames());
	}

	[Fact]
	public void RatePromptNeverAgainOnceDisabled()
	{
		Fresh();
		PromptsIn(4);
		RateGamePref.disableShowRateGame();
		EngineHost.Reset();
		// After disabling, even 20 wins across a restart never prompt.
		Assert.Equal(0, PromptsIn(20));
	}
}

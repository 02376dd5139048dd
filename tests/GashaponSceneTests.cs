/*
 * Drives the gashapon scene through the test host with a saved game prepared beforehand, then
 * checks credits, prize counts and hints after taps and waits. OpenWithSavedGame builds a
 * GameModeAndLevel, makes it current and saves it, so the scene opened with keepData reads those
 * credits and counts. The assertions read both SaveLoad.Load(), for what was written, and
 * GameModeAndLevel.current, for what is in memory. Showing and Text look objects up by path with
 * GameObject.Find and assume the object exists.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The gashapon (build index 4): 25 credits a capsule, prizes counted and saved, the bonus for the full set.
public class GashaponSceneTests
{
	// A fresh phone with sound on and a saved game holding these credits and each prize this many times.
	static Session OpenWithSavedGame(int credits, int eachPrize = 0)
	{
		TestHost.NewData();
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("Sound", "enabled");
		GameModeAndLevel game = new GameModeAndLevel();
		game.addCredits(credits);
		// The loop runs NUM_OF_PRIZES * eachPrize times and i % NUM_OF_PRIZES cycles through every
		// prize index, so each prize ends with eachPrize counts; with eachPrize 0 nothing is
		// added.
		for (int i = 0; i < GashaponMode.NUM_OF_PRIZES * eachPrize; i++)
		{
			game.gashaponMode.increaseCount(i % GashaponMode.NUM_OF_PRIZES);
		}
		// SaveLoad.Save writes the current game, so current has to be set before it.
		GameModeAndLevel.current = game;
		SaveLoad.Save();
		// keepData keeps the PlayerPrefs and the save just written.
		return TestHost.Open("gashapon", keepData: true);
	}

	static bool Showing(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
	}

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	[Fact]
	public void TwoPlaysSpendAndSave25Each_ThenTooFewCreditsShowTheHint()
	{
		Session s = OpenWithSavedGame(60);
		// The exact string also fixes the order of the three sounds; 3.5 s is long enough for the
		// capsule to open.
		Assert.Equal("sound: coin\nsound: knob\nsound: reward\n", s.Run("tap Gashapon") + s.Run("wait 3.5"));
		Assert.Equal(35, SaveLoad.Load().getCredits());
		Assert.Equal(1, SaveLoad.Load().gashaponMode.counts.Sum());
		Assert.True(Showing("OpenGacha/Star"));
		Assert.True(Showing("OpenGacha/Prize"));
		Assert.Equal("PLAY AGAIN", Text("PlayAgain/Canvas/Text"));
		Assert.True(Showing("ToGameModesButton"));
		Assert.True(Showing("PrizeCollection"));

		s.Run("tap PlayAgain");
		Assert.False(Showing("OpenGacha/Star"));
		s.Run("tap Gashapon");
		s.Run("wait 3.5");
		// 60 - 25 - 25 leaves 10, below the 25 a play costs, so the third tap below plays nothing.
		Assert.Equal(10, SaveLoad.Load().getCredits());
		Assert.Equal(2, SaveLoad.Load().gashaponMode.counts.Sum());

		s.Run("tap PlayAgain");
		// No output at all means not even the coin sound plays.
		Assert.Equal("", s.Run("tap Gashapon") + s.Run("wait 3.5"));
		Assert.Equal(TextManager.GetText("Gashapon Credits Hint"), Text("Hints"));
		Assert.Equal(10, GameModeAndLevel.current.getCredits());
	}

	[Fact]
	public void TheFullSetShowsTheBonusCapsuleOnce()
	{
		Session s = OpenWithSavedGame(50, 1);
		s.Run("tap Gashapon");
		s.Run("wait 3.5");
		Assert.Contains("BonusGacha(Clone) (3.00, -1.00) bonus_gacha", s.Run("show"));
		Assert.True(SaveLoad.Load().gashaponMode.getIsSetComplete());
		s.Run("tap PlayAgain");
		Assert.DoesNotContain("BonusGacha", s.Run("show"));
		s.Run("tap Gashapon");
		s.Run("wait 3.5");
		Assert.DoesNotContain("BonusGacha", s.Run("show"));
		// Two plays at 25 each spend all 50, so the second play did run even though the bonus
		// capsule stayed away.
		Assert.Equal(0, GameModeAndLevel.current.getCredits());
	}

	[Fact]
	public void TouchingTheMachineAgainBeforePlayAgainSpendsNothing()
	{
		Session s = OpenWithSavedGame(60);
		s.Run("tap Gashapon");
		// The second tap comes before the capsule has opened and the one after the wait before
		// PlayAgain; neither may spend, leaving 60 - 25 = 35.
		s.Run("tap Gashapon");
		s.Run("wait 3.5");
		s.Run("tap Gashapon");
		Assert.Equal(35, GameModeAndLevel.current.getCredits());
		Assert.Equal(1, GameModeAndLevel.current.gashaponMode.counts.Sum());
	}

	[Fact]
	public void ToGameModesLoadsScene3AndPrizeCollectionScene5()
	{
		Session s = OpenWithSavedGame(0);
		s.Run("tap ToGameModesButton");
		Assert.Equal("load scene 3\nscene 3 (game modes) is not in this code\n", s.Run("wait 0.5"));
		s = OpenWithSavedGame(0);
		s.Run("tap PrizeCollection");
		Assert.Equal("load scene 5\nscene 5 (prize collection) is not in this code\n", s.Run("wait 0.5"));
	}

	[Fact]
	public void OnceAButtonIsPressedTheOtherButtonAndTheMachineAreIgnored()
	{
		Session s = OpenWithSavedGame(60);
		// Only the first button tapped counts; the output holds only the scene 5 load.
		s.Run("tap PrizeCollection");
		s.Run("tap ToGameModesButton");
		s.Run("tap Gashapon");
		Assert.Equal(60, GameModeAndLevel.current.getCredits());
		Assert.Equal("load scene 5\nscene 5 (prize collection) is not in this code\n", s.Run("wait 0.5"));
	}
}

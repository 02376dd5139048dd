/*
 * Drives the how-to scene through the host and checks the page number, the page text and which
 * sprites are enabled as pages turn. Page reads HowToPageSetup.currentPage directly, and Turn taps
 * a button with a 0.3 s wait after each tap.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The how-to (build index 2): 11 pages turned with Next and Back; the menu button or Escape goes back.
public class HowToSceneTests
{
	static int Page()
	{
		return GameObject.Find("PageSetup").GetComponent<HowToPageSetup>().currentPage;
	}

	static bool Showing(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
	}

	static string Text()
	{
		return GameObject.Find("Canvas/Text").GetComponent<Text>().text;
	}

	static void Turn(Session s, string button, int times)
	{
		for (int i = 0; i < times; i++)
		{
			// The wait after each tap matters: a second tap too soon turns no page, as the
			// quick-taps test shows.
			s.Run("tap " + button);
			s.Run("wait 0.3");
		}
	}

	[Fact]
	public void NextAndBackTurnPagesOneToElevenAndTheMenuButtonGoesBackToTheTitle()
	{
		Session s = TestHost.Open("howto");
		Assert.Equal(TextManager.GetText("How To 1"), Text());
		Assert.False(Showing("BackButton"));
		// Ten taps from page 1 reach page 11, the last, where Next is hidden.
		Turn(s, "NextButton", 10);
		Assert.Equal(11, Page());
		Assert.Equal(TextManager.GetText("How To 11"), Text());
		Assert.False(Showing("NextButton"));
		Turn(s, "BackButton", 10);
		Assert.Equal(1, Page());
		Assert.Equal(TextManager.GetText("How To 1"), Text());
		Assert.False(Showing("BackButton"));
		Assert.True(Showing("NextButton"));
		s.Run("tap StartMenuButton");
		Assert.Equal("load scene 1\n", s.Run("wait 0.5"));
		// The title scene loaded by scene 1 has a Claw object.
		Assert.NotNull(GameObject.Find("Claw"));
	}

	[Fact]
	public void EscapeGoesBackToTheTitle()
	{
		Session s = TestHost.Open("howto");
		Assert.Equal("load scene 1\n", s.Run("key escape"));
		Assert.NotNull(GameObject.Find("Claw"));
	}

	[Fact]
	public void HiddenButtonsAndQuickSecondTapsTurnNoPage()
	{
		Session s = TestHost.Open("howto");
		// Back is hidden on page 1, so tapping it leaves the page at 1.
		Turn(s, "BackButton", 1);
		Assert.Equal(1, Page());
		s.Run("tap NextButton");
		// No wait between the two taps, so only one page turns.
		s.Run("tap NextButton");
		Assert.Equal(2, Page());
		s.Run("wait 0.3");
		// Ten more taps from page 2 would pass 11; the page stays at 11 because the hidden Next
		// turns nothing.
		Turn(s, "NextButton", 10);
		Assert.Equal(11, Page());
	}

	[Fact]
	public void EachPageShowsItsHighlightsPowerUpsAndMachinePicture()
	{
		Session s = TestHost.Open("howto");
		Assert.True(Showing("CatchBox/Highlight"));
		Assert.False(Showing("PowerUps/LifePowerUp"));
		// Page 2 highlights the plushies count, page 3 the arrows and page 4 the Catch button.
		Turn(s, "NextButton", 1);
		Assert.True(Showing("PlushiesCountHighlight"));
		Assert.False(Showing("CatchBox/Highlight"));
		Turn(s, "NextButton", 1);
		Assert.True(Showing("ArrowControls/Highlight"));
		Turn(s, "NextButton", 1);
		Assert.True(Showing("CatchButton/Highlight"));
		Assert.Equal("howto_machine2", GameObject.Find("ClawMachine").GetComponent<SpriteRenderer>().sprite.name);
		// Two more taps reach page 6, then four reach page 10 and one page 11.
		Turn(s, "NextButton", 2);
		Assert.True(Showing("Lives/Highlight"));
		Assert.False(Showing("Lives/Heart3"));
		Turn(s, "NextButton", 4);
		Assert.True(Showing("PowerUps/StopPowerUp"));
		Assert.True(Showing("Lives/Heart3"));
		Turn(s, "NextButton", 1);
		Assert.False(Showing("PowerUps/StopPowerUp"));
	}
}

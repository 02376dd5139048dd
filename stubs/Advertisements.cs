// A stand-in for the game's ad service (not the real thing): there is no ad network here. It counts the
// games started, reports the ad it would show through EngineHost.Log ("ad: ..."), and un-pauses the game
// the way the real service did after an ad closed.
using UnityEngine;

public static class Advertisements
{
	private static int numOfGames;

	/// <summary>Counts one more game started.</summary>
	public static void increaseNumOfGames()
	{
		numOfGames++;
	}

	/// <summary>Shows nothing: prints one line naming the ad that would be shown.</summary>
	public static void playAd()
	{
		EngineHost.Log("ad: interstitial ad (after " + numOfGames + " games)");
	}

	/// <summary>Time runs again and sound comes back.</summary>
	public static void unPauseGame()
	{
		Time.timeScale = 1f;
		AudioListener.pause = false;
	}

	/// <summary>The count starts again (EngineHost.Reset).</summary>
	internal static void reset()
	{
		numOfGames = 0;
	}
}

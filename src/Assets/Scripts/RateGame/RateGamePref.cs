/*
 * Keeps the rate-game prompt's state in PlayerPrefs as a counter of won games and a disabled flag.
 */
using UnityEngine;

public static class RateGamePref {

	public static string NUM_OF_GAMES_KEY = "RateGameNumOfGames";
	public static string SHOW_RATE_GAME_KEY = "ShowRateGame";
	public static int GAMES_PER_RATE = 5;

	//counts a won game; true on every 5th unless disabled
	public static bool increaseNumOfGames() {
		if(PlayerPrefs.GetString(SHOW_RATE_GAME_KEY).Equals("disabled")) {
			return false;
		}
		int numOfGames = PlayerPrefs.GetInt(NUM_OF_GAMES_KEY) + 1;
		PlayerPrefs.SetInt(NUM_OF_GAMES_KEY, numOfGames);
		// A missing counter reads as 0, so the fifth call stores 5 and returns true and the sixth
		// returns false; once the prompt is disabled, the counter stops growing.
		return numOfGames % GAMES_PER_RATE == 0;
	}

	public static void laterShowRateGame() {
		// Resetting to 0 brings the prompt back after five more counted games.
		PlayerPrefs.SetInt(NUM_OF_GAMES_KEY, 0);
	}

	public static void disableShowRateGame() {
		PlayerPrefs.SetString(SHOW_RATE_GAME_KEY, "disabled");
	}
}

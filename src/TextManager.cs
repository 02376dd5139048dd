/*
 * Maps fixed keys to the English strings shown in the game: headings, the rate-game prompt, hints,
 * and eleven how-to pages keyed "How To 1" to "How To 11". GetText is a plain dictionary lookup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class TextManager {

	/// <summary>
	/// Keys must match the callers' strings exactly: HowToText builds "How To " plus the page
	/// number, and GashaponHints asks for "Gashapon Credits Hint". That hint states 25 credits, the
	/// same as GashaponCoin.COIN_CREDITS, but changing one does not change the other. Adding a
	/// how-to page needs a new "How To 12" entry here.
	/// </summary>
	private static Dictionary<string, string> texts = new Dictionary<string, string>() {
		{ "Plushies to Catch", "PLUSHIES TO CATCH:" },
		{ "Play Again", "PLAY AGAIN" },
		{ "Rate Game 1", "Enjoying Super Claw Machine? Please take a moment to rate it!" },
		{ "Rate Game 2", "RATE NOW" },
		{ "Rate Game 3", "LATER" },
		{ "Rate Game 4", "NEVER" },
		{ "Space Mode Gravity Hint", "The gravity changes! Watch the sign: on the Moon plushies fall slowly, in zero gravity they float." },
		{ "Gashapon Credits Hint", "25 credits are needed to play. Win credits in the claw machine!" },
		{ "How To 1", "The box shows the plushy you have to catch next." },
		{ "How To 2", "This is how many plushies you still have to catch to clear the level." },
		{ "How To 3", "Hold the arrows to move the claw left and right." },
		{ "How To 4", "Press the catch button to drop the claw onto the plushy below it." },
		{ "How To 5", "The claw carries the plushy to the chute on the left. Drop the right one in and it counts!" },
		{ "How To 6", "Drop in the wrong plushy and you lose a heart. Lose all three hearts and the game is over." },
		{ "How To 7", "Watch out for the jumblers! They run along the bottom and shake the plushies around." },
		{ "How To 8", "In a blind jumble you cannot see the jumbler, so keep an eye on the plushies!" },
		{ "How To 9", "Power-ups and credit coins sometimes drop into the machine. Catch them and drop them in the chute to keep them." },
		{ "How To 10", "Life gives back a heart. Stop holds the jumblers for 10 seconds. Transparent lets the claw pass through platforms for 10 seconds." },
		{ "How To 11", "Clear levels to win credits: the more hearts left, the more credits. Spend 25 credits on the gashapon to win prizes!" }
	};

	public static string GetText(string key) {
		// A key that is not in the dictionary makes the indexer throw KeyNotFoundException.
		return texts[key];
	}
}

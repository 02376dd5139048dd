/*
 * Lays out the gashapon scene in code. It builds the machine as a touchable button carrying the
 * coin, knob and reward sounds, along with the coin, the navigation and play-again buttons, the
 * opened capsule with its star and prize as children, and the touch handler.
 */
using UnityEngine;

// Build index 4, the gashapon: 25 credits a capsule, 50 prizes, a bonus capsule for the full set.
public static class GashaponScene
{
	public static void Build()
	{
		GameObject gashapon = Make.Button("Gashapon", "gashapon", 0f, 0.5f, 3f, 4f);
		Make.Sound(gashapon, "coin");
		Make.Sound(gashapon, "knob");
		Make.Sound(gashapon, "reward");
		gashapon.AddComponent<GashaponTouchArea>();

		GameObject coin = Make.Obj("Coin", 1.2f, 0f);
		Make.Sprite(coin, "coin", 1);
		coin.AddComponent<GashaponCoin>();

		GameObject toGameModes = Make.Button("ToGameModesButton", "to_game_modes_button", -6f, -4f, 2f, 1f);
		Make.Sound(toGameModes, "button");
		toGameModes.AddComponent<GashaponToGameModesButton>();

		Make.Button("PrizeCollection", "prize_collection_button", 6f, -4f, 2f, 1f).AddComponent<GashaponPrizeCollectionButton>();

		Make.Text(Make.Obj("Hints", 0f, 4f)).gameObject.AddComponent<GashaponHints>();

		GameObject openGacha = Make.Obj("OpenGacha", 0f, -1f);
		Make.Sprite(openGacha, "open_gacha0", 2);
		// Four open-capsule sprites, open_gacha0 to open_gacha3, with the renderer starting on the
		// first.
		openGacha.AddComponent<GashaponOpenGacha>().openGachas = Make.Sprites("open_gacha", 4);

		GameObject star = Make.Obj("Star", 0f, -1f, openGacha);
		Make.Sprite(star, "star", 1);
		// Registers a "showPlayAgain" event on the star's "Scale" animation at 1.
		star.AddComponent<Animator>().AddEvent("Scale", 1f, "showPlayAgain");
		star.AddComponent<GashaponStar>();

		GameObject bonus = Make.Obj("BonusGacha", 3f, -1f);
		Make.Sprite(bonus, "bonus_gacha", 4);
		GameObject prize = Make.Obj("Prize", 0f, -1f, openGacha);
		Make.Sprite(prize, "prize0", 3);
		GashaponPrize gashaponPrize = prize.AddComponent<GashaponPrize>();
		// One sprite per prize, from prize0 up to NUM_OF_PRIZES - 1, indexed by prize.
		gashaponPrize.prizes = Make.Sprites("prize", GashaponMode.NUM_OF_PRIZES);
		// The bonus capsule is made at x 3 without a parent and handed to the prize script as a
		// prefab.
		gashaponPrize.bonusGacha = Make.Prefab(bonus);

		GameObject playAgain = Make.Button("PlayAgain", "play_again_button", 0f, -4f, 2f, 1f);
		Make.CanvasText(playAgain);
		playAgain.AddComponent<GashaponPlayAgainButton>();

		Make.Obj("TouchLogic2D", 0f, 0f).AddComponent<TouchLogic2D>();
	}
}

using UnityEngine;
using Make = Build; // (Build alone names this class's Build method here)

// Build index 4, the gashapon: 25 credits a capsule, 50 prizes, a bonus capsule for the full set.
public static class GashaponScene
{
	public static void Build()
	{
		GameObject gashapon = Make.Obj("Gashapon", 0f, 0.5f);
		Make.Sprite(gashapon, "gashapon");
		Make.Box(gashapon, 3f, 4f);
		Make.Sound(gashapon, "coin");
		Make.Sound(gashapon, "knob");
		Make.Sound(gashapon, "reward");
		gashapon.AddComponent<GashaponTouchArea>();

		GameObject coin = Make.Obj("Coin", 1.2f, 0f);
		Make.Sprite(coin, "coin", 1);
		coin.AddComponent<GashaponCoin>();

		GameObject toGameModes = Make.Obj("ToGameModesButton", -6f, -4f);
		Make.Sprite(toGameModes, "to_game_modes_button");
		Make.Box(toGameModes, 2f, 1f);
		Make.Sound(toGameModes, "button");
		toGameModes.AddComponent<GashaponToGameModesButton>();

		GameObject prizeCollection = Make.Obj("PrizeCollection", 6f, -4f);
		Make.Sprite(prizeCollection, "prize_collection_button");
		Make.Box(prizeCollection, 2f, 1f);
		prizeCollection.AddComponent<GashaponPrizeCollectionButton>();

		GameObject hints = Make.Obj("Hints", 0f, 4f);
		Make.Text(hints, "");
		hints.AddComponent<GashaponHints>();

		GameObject openGacha = Make.Obj("OpenGacha", 0f, -1f);
		Make.Sprite(openGacha, "open_gacha0", 2);
		openGacha.AddComponent<GashaponOpenGacha>().openGachas = Make.Sprites("open_gacha", 4);

		GameObject star = Make.Obj("Star", 0f, -1f, openGacha);
		Make.Sprite(star, "star", 1);
		star.AddComponent<Animator>().AddEvent("Scale", 1f, "showPlayAgain");
		star.AddComponent<GashaponStar>();

		GameObject bonus = Make.Obj("BonusGacha", 3f, -1f);
		Make.Sprite(bonus, "bonus_gacha", 4);
		GameObject prize = Make.Obj("Prize", 0f, -1f, openGacha);
		Make.Sprite(prize, "prize0", 3);
		GashaponPrize gashaponPrize = prize.AddComponent<GashaponPrize>();
		gashaponPrize.prizes = Make.Sprites("prize", 50);
		gashaponPrize.bonusGacha = Make.Prefab(bonus);

		GameObject playAgain = Make.Obj("PlayAgain", 0f, -4f);
		Make.Sprite(playAgain, "play_again_button");
		Make.Box(playAgain, 2f, 1f);
		Make.Text(Make.Obj("Text", 0f, -4f, Make.Obj("Canvas", 0f, -4f, playAgain)), "");
		playAgain.AddComponent<GashaponPlayAgainButton>();

		Make.Obj("TouchLogic2D", 0f, 0f).AddComponent<TouchLogic2D>();
	}
}

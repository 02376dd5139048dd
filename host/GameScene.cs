/*
 * Builds the UFO catcher game scene in code for one mode. Build first lays out what every mode
 * shares: the machine walls and claw, the HUD and buttons, and the win, lose, pause and rate
 * prompts, which are made as prefabs and handed to the scripts that use them. It then hands the
 * empty plushy generator object to ModeScenes.Build for the mode's own part. Modes count from 1.
 * PlushyName and PlushySprites turn a mode and a 0-based plushy type into the sprite names that
 * the box plushy, the win screen and ModeScenes share, and NewPlushy is the common factory for
 * anything the claw can catch.
 */
using UnityEngine;
using UnityEngine.UI;

// The UFO catcher scene (build index 5 + mode), as the game's scene file would hold it:
// everything every mode shares, then the mode's part (ModeScenes).
// Geometry follows the code's numbers: plushies between x -3.5 and 17.6 standing on the floor
// ("BottomBarrier", top at y -4.75, so they overlap the jumblers' area along y -5.2), the bin
// (floor "BottomBarrier2") left of "DividerBarrier", the claw's start at x -2 (UFOCatcherClaw:
// bin at start - 4.5, moves from start - 0.8 to start + 19, catches 0.35 either side: the
// smallest catchable thing, a 0.8 coin, is still reachable against either wall).
public static class GameScene
{
	const float CLAW_X = -2f;
	const float CLAW_Y = 4f;
	const float ROD_Y = 6.5f;
	/// <summary>
	/// Public because ModeScenes sizes the beach wave from it; Machine puts the floor's
	/// 1-unit-thick box with its top edge exactly here.
	/// </summary>
	public const float FLOOR_TOP = -4.75f;
	const float BIN_FLOOR_TOP = -5.5f;

	// Normal mode's plushies by type (NormalModePlushyValues).
	static readonly string[] NORMAL_PLUSHIES = {
		"hammy 1", "hammy 2", "hammy 3", "hammy 4", "corgi", "bernese dog", "labrador", "john", "yena",
		"cat 1", "cat 2", "cat 3", "cupcake 1", "cupcake 2", "flan", "pink ice cream", "choco ice cream",
		"bear 1", "bear 2", "car hammy" };

	/// <summary>
	/// Indexed by mode - 1, because mode numbers start at 1: mode 3 reads "beach".
	/// </summary>
	static readonly string[] MODE_NAMES = { "normal", "restaurant", "beach", "space", "carnival", "xmas" };

	public static void Build(int mode)
	{
		GameObject gameMode = Make.Obj("GameMode", 0f, 0f);
		gameMode.AddComponent<UFOCatcherGameMode>();
		// the order is UFOCatcherGameMode's sound index
		foreach (string sound in new string[] { "jumble", "drop plushy", "good job", "wrong", "game over",
			"success", "you win", "button press", "power up", "pop balloon", "ufo beam" })
		{
			Make.Sound(gameMode, sound);
		}

		Machine();
		Claw();

		// Left empty here: ModeScenes.Build adds the mode's generator component and its prefabs to
		// it at the end of Build.
		GameObject generator = Make.Obj("PlushyGenerator", 0f, 0f);

		GameObject box = Make.Obj("CatchBoxPlushy", -6.5f, 7.5f);
		Make.Sprite(box, "catch box plushy", 5);
		// The box plushy gets one sprite per plushy type of this mode, indexed by type.
		box.AddComponent<UFOCatcherBoxPlushy>().plushySprites = PlushySprites(mode);
		// The wrong and correct signs sit on the box plushy's position (-6.5, 7.5) and draw over
		// it, with sorting order 6 against the box's 5.
		Make.Sprite(Make.Obj("WrongPlushy", -6.5f, 7.5f), "wrong plushy", 6)
			.gameObject.AddComponent<UFOCatcherWrongPlushySign>();
		Make.Sprite(Make.Obj("CorrectPlushy", -6.5f, 7.5f), "correct plushy", 6);
		GameObject message = Make.Obj("Message", 7f, 2f);
		Make.Sprite(message, "good job message", 20);
		// The renderer starts on the good job message, the first of the five sprites handed over.
		message.AddComponent<UFOCatcherGameMessage>().messages = new Sprite[] {
			new Sprite("good job message"), new Sprite("jumble message"), new Sprite("double jumble message"),
			new Sprite("blind jumble message"), new Sprite("double blind jumble message") };

		GameObject tries = Make.Obj("Tries", 11f, 8f);
		// The lose screen is handed over as a prefab rather than built as a scene object.
		tries.AddComponent<UFOCatcherTriesLeft>().loseObject = LosePrefab();
		for (int i = 1; i <= 3; i++)
		{
			// Hearts land at x 10.5, 11.5 and 12.5 as children of Tries, and they start hidden.
			Make.Sprite(Make.Obj("Heart" + i, 9.5f + i, 8f, tries), "heart", 10).enabled = false;
		}
		GameObject toCatch = Make.Obj("PlushiesToCatch", 4f, 8f);
		toCatch.AddComponent<UFOCatcherPlushiesToCatch>().winObject = WinPrefab(mode);
		Make.CanvasText(toCatch);
		GameObject level = Make.Obj("Level", -1f, 8f);
		level.AddComponent<UFOCatcherLevel>();
		Make.CanvasText(level);

		// Both jumblers stand at y -5.2, one at x -4.709375, left of where the floor starts at
		// -3.5, and one at x 16.890625, near the right wall at 17.6; jumblerNum tells them apart.
		Jumbler("Jumbler1", 1, -4.709375f);
		Jumbler("Jumbler2", 2, 16.890625f);

		Make.Button("Start", "start", 7f, 1f, 4f, 2f).AddComponent<UFOCatcherStartTouchArea>();

		GameObject coinGen = Make.Obj("CreditCoinGenerator", 0f, 0f);
		// The credit coin is a catchable of type -1 with a 0.8 square box, and the claw catches it
		// 0.2 above its centre; it is made a prefab for the generator to spawn.
		coinGen.AddComponent<UFOCatcherCreditCoinGenerator>().coin =
			Make.Prefab(NewPlushy<UFOCatcherCreditCoin>("credit coin", -1, 0.8f, 0.8f, 0.2f));

		PowerUps();

		GameObject pauseMenu = Make.Obj("PauseMenu", 7f, 1f);
		Make.Sprite(pauseMenu, "pause menu", 30);
		pauseMenu.AddComponent<UFOCatcherPauseMenu>();
		// The pause button's script gets the pause menu as a prefab.
		Make.Button("PauseButton", "pause button", 17f, 8f, 1.5f, 1.5f).AddComponent<UFOCatcherPauseTouchArea>().pauseGame =
			Make.Prefab(pauseMenu);

		GameObject catchButton = Make.Button("CatchButton", "catch button", 14f, -8f, 2.5f, 2f);
		catchButton.AddComponent<UFOCatcherCatchButtonTouchArea>();
		// The highlight is a child drawn at sorting order 1, under the button's 10.
		Make.Sprite(Make.Obj("CatchHighlight", 14f, -8f, catchButton), "catch highlight", 1);

		GameObject arrows = Make.Obj("ArrowControls", -4.5f, -8f);
		// The left arrow gets direction -1 and the right arrow gets 1.
		Make.Button("LeftArrow", "left arrow", -6f, -8f, 2f, 2f, arrows).AddComponent<UFOCatcherArrowTouchArea>().direction = -1;
		Make.Button("RightArrow", "right arrow", -3f, -8f, 2f, 2f, arrows).AddComponent<UFOCatcherArrowTouchArea>().direction = 1;

		Make.Obj("GameTouchLogic2D", 0f, 0f).AddComponent<GameTouchLogic2D>();
		Make.Obj("RateGameTouchLogic2D", 0f, 0f).AddComponent<RateGameTouchLogic2D>();

		// This runs last so the mode's part can find objects made above by name, as Space does
		// with "BottomBarrier".
		ModeScenes.Build(mode, generator);
	}

	// The machine: floor, bin floor, divider, side walls.
	static void Machine()
	{
		// Wall takes edges, not a centre and size: the floor spans x -3.5 to 18 and y -5.75 to
		// -4.75, a 21.5 by 1 box centred at (7.25, -5.25).
		Wall("BottomBarrier", -3.5f, 18f, FLOOR_TOP - 1f, FLOOR_TOP);
		// The bin floor sits 0.75 lower than the play floor, between the left wall's inner edge
		// (-8.8) and the divider (-3.8).
		Wall("BottomBarrier2", -8.8f, -3.8f, BIN_FLOOR_TOP - 1f, BIN_FLOOR_TOP);
		// The divider runs from the bin floor's right edge to the play floor's left edge (x -3.8
		// to -3.5) and rises to y -1.
		Wall("DividerBarrier", -3.8f, -3.5f, -6.5f, -1f);
		Wall("RightBarrier", 17.6f, 18f, -6f, 6f);
		Wall("LeftBarrier", -9.2f, -8.8f, -7f, 6f);
	}

	/// <summary>
	/// Converts edges to a centred box: the centre is the midpoint of each pair and the size is
	/// their difference, so x1 below x2 and y1 below y2 give positive sizes.
	/// </summary>
	public static GameObject Wall(string name, float x1, float x2, float y1, float y2)
	{
		GameObject wall = Make.Obj(name, (x1 + x2) / 2f, (y1 + y2) / 2f);
		Make.Box(wall, x2 - x1, y2 - y1);
		return wall;
	}

	static void Claw()
	{
		// The rod is drawn 2.5 above the claw's start height, at the same x.
		GameObject rod = Make.Obj("ClawRod", CLAW_X, ROD_Y);
		Make.Sprite(rod, "claw rod", 3);
		GameObject claw = Make.Obj("Claw", CLAW_X, CLAW_Y);
		claw.layer = Scenes.LAYER_CLAW;
		Make.Sprite(claw, "claw open", 4);
		// the claw's body: from its tips (1.245 below) up, as UFOCatcherClaw's clawArea
		Make.Box(claw, 1.4f, 2f * UFOCatcherClaw.TIPS_OFFSET_Y);
		// Kinematic with no gravity, so only the claw's own script moves it.
		Make.Body(claw, true, 0f);
		// Index 0 is the open sprite, which the renderer starts with, and index 1 is the closed
		// one.
		claw.AddComponent<UFOCatcherClaw>().clawSprites = new Sprite[] { new Sprite("claw open"), new Sprite("claw closed") };
	}

	static void Jumbler(string name, int num, float x)
	{
		GameObject jumbler = Make.Obj(name, x, -5.2f);
		Make.Sprite(jumbler, "jumbler", 2);
		Make.Body(jumbler, true, 0f);
		jumbler.AddComponent<UFOCatcherJumbler>().jumblerNum = num;
	}

	static void PowerUps()
	{
		GameObject menu = Make.Obj("PowerUps", 6f, -8f);
		PowerUpsMenu menuScript = menu.AddComponent<PowerUpsMenu>();
		// Three power-up prefabs, each a catchable of type -1 with a 1 by 1 box.
		menuScript.powerUps = new GameObject[] {
			Make.Prefab(NewPlushy<LifePowerUp>("life power up", -1, 1f, 1f, 0.2f)),
			Make.Prefab(NewPlushy<StopJumblerPowerUp>("stop power up", -1, 1f, 1f, 0.2f)),
			Make.Prefab(NewPlushy<TransparentClawPowerUp>("transparent power up", -1, 1f, 1f, 0.2f)) };
		// Each button has a Text child offset by (0.5, -0.5) from it, and that Text is handed to
		// the button's script.
		GameObject life = Make.Button("LifePowerUp", "life power up button", 3f, -8f, 2f, 1.5f, menu);
		life.AddComponent<LifePowerUpButton>().lifePowerUpText = Make.Text(Make.Obj("Text", 3.5f, -8.5f, life));
		GameObject stop = Make.Button("StopPowerUp", "stop power up button", 6f, -8f, 2f, 1.5f, menu);
		stop.AddComponent<StopJumblerPowerUpButton>().stopJumblerPowerUpText = Make.Text(Make.Obj("Text", 6.5f, -8.5f, stop));
		GameObject transparent = Make.Button("TransparentPowerUp", "transparent power up button", 9f, -8f, 2f, 1.5f, menu);
		transparent.AddComponent<TransparentClawPowerUpButton>().transparentPowerUpText = Make.Text(Make.Obj("Text", 9.5f, -8.5f, transparent));
	}

	// The sprite name of plushy type t in a mode (the box plushy, the win screen's prizes).
	public static string PlushyName(int mode, int type)
	{
		// Mode 1 takes its names from NORMAL_PLUSHIES by type; other modes build the name, so mode
		// 4, type 7 gives "space plushy 7".
		if (mode == 1)
		{
			return NORMAL_PLUSHIES[type];
		}
		return MODE_NAMES[mode - 1] + " plushy " + type;
	}

	public static Sprite[] PlushySprites(int mode)
	{
		// One sprite per type, index = type, with the array length taken from
		// GameMode.NUM_OF_PLUSHIES for every mode.
		Sprite[] sprites = new Sprite[GameMode.NUM_OF_PLUSHIES];
		for (int t = 0; t < GameMode.NUM_OF_PLUSHIES; t++)
		{
			sprites[t] = new Sprite(PlushyName(mode, t));
		}
		return sprites;
	}

	// A catchable plushy (not yet a prefab, so a mode can add children): sprite, box (w x h, centred),
	// body with gravity, tag "Plushy", layer 10, its type; the claw catches it at (0, yOffSet).
	public static GameObject NewPlushy<T>(string sprite, int type, float w, float h, float yOffSet) where T : UFOCatcherPlushy
	{
		// The object takes the sprite name as its own name.
		GameObject plushy = new GameObject(sprite);
		plushy.tag = "Plushy";
		plushy.layer = Scenes.LAYER_PLUSHY;
		Make.Sprite(plushy, sprite, 2);
		Make.Box(plushy, w, h);
		// Dynamic with gravity scale 1, so it falls onto the floor or onto whatever lies under it.
		Make.Body(plushy, false, 1f);
		T script = plushy.AddComponent<T>();
		script.type = type;
		script.yOffSet = yOffSet;
		// Returned before becoming a prefab, so callers can add children or change the tag, layer
		// or body before passing it to Make.Prefab.
		return plushy;
	}

	// The win screen: texts, stars, badges, the rate-game prompt, Next Level and Play Again (layer 0),
	// the prizes caught and the bonus plushy sign.
	static GameObject WinPrefab(int mode)
	{
		GameObject win = Make.Obj("Win", 0f, 2f);
		// The win sprite starts disabled.
		Make.Sprite(win, "win", 40).enabled = false;
		UFOCatcherWin script = win.AddComponent<UFOCatcherWin>();
		script.creditsWon = Make.Text(Make.Obj("CreditsWon", 0f, 3.5f, win));
		script.totalCredits = Make.Text(Make.Obj("TotalCredits", 0f, 2.5f, win));
		// Star and BonusPlushy are made without a parent and each becomes its own prefab for the
		// win script.
		GameObject star = Make.Obj("Star", 0f, 6.27625f);
		Make.Sprite(star, "star", 42);
		script.star = Make.Prefab(star);
		GameObject bonus = Make.Obj("BonusPlushy", 0f, 0.5f);
		Make.Sprite(bonus, MODE_NAMES[mode - 1] + " bonus plushy", 42);
		script.bonusPlushy = Make.Prefab(bonus);
		script.completeSetBadge = Make.Obj("CompleteSetBadge", -5f, 0.5f, win);
		Make.Sprite(script.completeSetBadge, "complete set badge", 42);
		script.perfectScoreBadge = Make.Obj("PerfectScoreBadge", 5f, 0.5f, win);
		Make.Sprite(script.perfectScoreBadge, "perfect score badge", 42);
		script.rateGame = RateGamePrefab();

		// Next Level is handed this Play Again button.
		GameObject playAgain = Make.Button("PlayAgain", "play again button", -3f, -1.5f, 3f, 1.5f, win);
		playAgain.AddComponent<UFOCatcherPlayAgainTouchArea>();
		Make.Button("NextLevel", "next level button", 3f, -1.5f, 3f, 1.5f, win)
			.AddComponent<UFOCatcherNextLevelTouchArea>().playAgain = playAgain;

		GameObject prizes = Make.Obj("PrizesCaught", 0f, -3.5f, win);
		UFOCatcherWinPrizesCaught prizesScript = prizes.AddComponent<UFOCatcherWinPrizesCaught>();
		// Sprite arrays for modes 1 to 5, each indexed by type.
		prizesScript.normalPlushies = PlushySprites(1);
		prizesScript.restaurantPlushies = PlushySprites(2);
		prizesScript.beachPlushies = PlushySprites(3);
		prizesScript.spacePlushies = PlushySprites(4);
		prizesScript.carnivalPlushies = PlushySprites(5);
		for (int i = 0; i < 7; i++)
		{
			// Seven empty renderers for the prizes caught, at x -4.5, -3, and so on up to 4.5, 1.5
			// apart.
			Make.Obj("Prize" + (i + 1), -4.5f + i * 1.5f, -3.5f, prizes).AddComponent<SpriteRenderer>().sortingOrder = 42;
		}

		GameObject sign = Make.Obj("BonusPlushySign", 6f, 4.5f, win);
		UFOCatcherBonusPlushySign signScript = sign.AddComponent<UFOCatcherBonusPlushySign>();
		signScript.bonusPlushyRend = Make.Sprite(sign, "bonus plushy sign", 42);
		// One bonus sprite per mode, indexed from 0, so index m reads MODE_NAMES[m] rather than
		// mode - 1.
		signScript.bonusPlushies = new Sprite[GameModeAndLevel.NUM_OF_GAME_MODES];
		for (int m = 0; m < GameModeAndLevel.NUM_OF_GAME_MODES; m++)
		{
			signScript.bonusPlushies[m] = new Sprite(MODE_NAMES[m] + " bonus plushy");
		}
		return Make.Prefab(win);
	}

	// The rate-game prompt: its text and Yes / Later / Never on layer 17 (RateGameTouchLogic2D).
	static GameObject RateGamePrefab()
	{
		GameObject rate = Make.Obj("RateGame", 0f, 1f);
		Make.Sprite(rate, "rate game", 50);
		RateGame script = rate.AddComponent<RateGame>();
		script.rateText = Make.Text(Make.Obj("Text", 0f, 1.8f, rate));
		GameObject yes = RateButton(rate, "Yes", -3.5f);
		// Each button's Text is the child made by RateButton, found with GetComponentInChildren
		// and given to RateGame; each touch area gets a reference back to the RateGame script.
		script.yesText = yes.GetComponentInChildren<Text>();
		yes.AddComponent<RateGameYesTouchArea>().rateGameRef = script;
		GameObject later = RateButton(rate, "Later", 0f);
		script.laterText = later.GetComponentInChildren<Text>();
		later.AddComponent<RateGameLaterTouchArea>().rateGameRef = script;
		GameObject never = RateButton(rate, "Never", 3.5f);
		script.neverText = never.GetComponentInChildren<Text>();
		never.AddComponent<RateGameNeverTouchArea>().rateGameRef = script;
		return Make.Prefab(rate);
	}

	static GameObject RateButton(GameObject rate, string name, float x)
	{
		// Buttons are 3 wide and 1 tall at y 0.3, with centres 3.5 apart, so each gap is 0.5.
		GameObject button = Make.Button(name, "rate game button", x, 0.3f, 3f, 1f, rate);
		button.layer = Scenes.LAYER_RATE_GAME;
		Make.Text(Make.Obj("Text", x, 0.3f, button));
		return button;
	}

	// The lose screen and its Play Again (layer 0).
	static GameObject LosePrefab()
	{
		GameObject lose = Make.Obj("Lose", 0f, 2f);
		Make.Sprite(lose, "lose", 40);
		lose.AddComponent<UFOCatcherLose>();
		// This Play Again is centred at x 0, unlike the win screen's, which sits at -3 beside Next
		// Level.
		Make.Button("PlayAgain", "play again button", 0f, -1.5f, 3f, 1.5f, lose).AddComponent<UFOCatcherPlayAgainTouchArea>();
		return Make.Prefab(lose);
	}
}

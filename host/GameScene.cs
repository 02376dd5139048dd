using UnityEngine;
using UnityEngine.UI;

// The UFO catcher scene (build index 5 + mode), as the game's scene file would hold it:
// everything every mode shares, then Normal mode's generator (mode 1) or ModeScenes (modes 2..6).
// Geometry follows the code's numbers: plushies between x -3.5 and 17.6 standing on the floor
// ("BottomBarrier", top at y -4.75, so they overlap the jumblers' area along y -5.2), the bin
// (floor "BottomBarrier2") left of "DividerBarrier", the claw's start at x -2 (UFOCatcherClaw:
// bin at start - 4.5, moves from start - 0.8 to start + 19, catches 0.35 either side: the
// smallest catchable thing, a 0.8 coin, is still reachable against either wall).
public static class GameScene
{
	public const int LAYER_CLAW = 8;
	public const int LAYER_PLUSHY = 10;
	public const int LAYER_MOVING_PLATFORM = 14;
	public const int LAYER_RATE_GAME = 17;

	public const float CLAW_X = -2f;
	public const float CLAW_Y = 4f;
	public const float ROD_Y = 6.5f;
	public const float FLOOR_TOP = -4.75f;
	public const float BIN_FLOOR_TOP = -5.5f;

	// Normal mode's plushies by type (NormalModePlushyValues) and the widths its generator uses.
	public static readonly string[] NORMAL_PLUSHIES = {
		"hammy 1", "hammy 2", "hammy 3", "hammy 4", "corgi", "bernese dog", "labrador", "john", "yena",
		"cat 1", "cat 2", "cat 3", "cupcake 1", "cupcake 2", "flan", "pink ice cream", "choco ice cream",
		"bear 1", "bear 2", "car hammy" };
	static readonly float[] NORMAL_WIDTHS = {
		2.3125f, 2.3125f, 2.3125f, 2.3125f, 2.6875f, 2.75f, 2.75f, 2.5f, 2.5f, 2.4375f, 2.4375f, 2.4375f,
		2.375f, 2.375f, 4.0625f, 2.375f, 2.125f, 2.59375f, 2.59375f, 3f };

	static readonly string[] MODE_NAMES = { "normal", "restaurant", "beach", "space", "carnival", "xmas" };

	public static void Build(int mode)
	{
		// layer matrix: the claw passes through plushies (it catches them by its catch area)
		Physics2D.IgnoreLayerCollision(LAYER_CLAW, LAYER_PLUSHY, true);

		GameObject gameMode = global::Build.Obj("GameMode", 0f, 0f);
		gameMode.AddComponent<UFOCatcherGameMode>();
		// the order is UFOCatcherGameMode's sound index
		foreach (string sound in new string[] { "jumble", "drop plushy", "good job", "wrong", "game over",
			"success", "you win", "button press", "power up", "pop balloon", "ufo beam" })
		{
			global::Build.Sound(gameMode, sound);
		}

		Machine();
		Claw();

		GameObject generator = global::Build.Obj("PlushyGenerator", 0f, 0f);

		GameObject box = global::Build.Obj("CatchBoxPlushy", -6.5f, 7.5f);
		global::Build.Sprite(box, "catch box plushy", 5);
		box.AddComponent<UFOCatcherBoxPlushy>().plushySprites = PlushySprites(mode);
		global::Build.Sprite(global::Build.Obj("WrongPlushy", -6.5f, 7.5f), "wrong plushy", 6)
			.gameObject.AddComponent<UFOCatcherWrongPlushySign>();
		global::Build.Sprite(global::Build.Obj("CorrectPlushy", -6.5f, 7.5f), "correct plushy", 6);
		GameObject message = global::Build.Obj("Message", 7f, 2f);
		global::Build.Sprite(message, "good job message", 20);
		message.AddComponent<UFOCatcherGameMessage>().messages = new Sprite[] {
			new Sprite("good job message"), new Sprite("jumble message"), new Sprite("double jumble message"),
			new Sprite("blind jumble message"), new Sprite("double blind jumble message") };

		GameObject tries = global::Build.Obj("Tries", 11f, 8f);
		tries.AddComponent<UFOCatcherTriesLeft>().loseObject = LosePrefab();
		for (int i = 1; i <= 3; i++)
		{
			global::Build.Sprite(global::Build.Obj("Heart" + i, 9.5f + i, 8f, tries), "heart", 10).enabled = false;
		}
		GameObject toCatch = global::Build.Obj("PlushiesToCatch", 4f, 8f);
		toCatch.AddComponent<UFOCatcherPlushiesToCatch>().winObject = WinPrefab(mode);
		CanvasText(toCatch, "");
		GameObject level = global::Build.Obj("Level", -1f, 8f);
		level.AddComponent<UFOCatcherLevel>();
		CanvasText(level, "");

		Jumbler("Jumbler1", 1, -4.709375f);
		Jumbler("Jumbler2", 2, 16.890625f);

		Button("Start", "start", 7f, 1f, 4f, 2f).AddComponent<UFOCatcherStartTouchArea>();

		GameObject coinGen = global::Build.Obj("CreditCoinGenerator", 0f, 0f);
		coinGen.AddComponent<UFOCatcherCreditCoinGenerator>().coin =
			global::Build.Prefab(NewPlushy<UFOCatcherCreditCoin>("credit coin", -1, 0.8f, 0.8f, 0.2f));

		PowerUps();

		GameObject pauseMenu = global::Build.Obj("PauseMenu", 7f, 1f);
		global::Build.Sprite(pauseMenu, "pause menu", 30);
		pauseMenu.AddComponent<UFOCatcherPauseMenu>();
		Button("PauseButton", "pause button", 17f, 8f, 1.5f, 1.5f).AddComponent<UFOCatcherPauseTouchArea>().pauseGame =
			global::Build.Prefab(pauseMenu);

		GameObject catchButton = Button("CatchButton", "catch button", 14f, -8f, 2.5f, 2f);
		catchButton.AddComponent<UFOCatcherCatchButtonTouchArea>();
		global::Build.Sprite(global::Build.Obj("CatchHighlight", 14f, -8f, catchButton), "catch highlight", 1);

		GameObject arrows = global::Build.Obj("ArrowControls", -4.5f, -8f);
		Button("LeftArrow", "left arrow", -6f, -8f, 2f, 2f, arrows).AddComponent<UFOCatcherArrowTouchArea>().direction = -1;
		Button("RightArrow", "right arrow", -3f, -8f, 2f, 2f, arrows).AddComponent<UFOCatcherArrowTouchArea>().direction = 1;

		global::Build.Obj("GameTouchLogic2D", 0f, 0f).AddComponent<GameTouchLogic2D>();
		global::Build.Obj("RateGameTouchLogic2D", 0f, 0f).AddComponent<RateGameTouchLogic2D>();

		if (mode == 1)
		{
			Normal(generator);
		}
		else
		{
			ModeScenes.Build(mode, generator);
		}
	}

	// The machine: floor, bin floor, divider, side walls.
	static void Machine()
	{
		Wall("BottomBarrier", -3.5f, 18f, FLOOR_TOP - 1f, FLOOR_TOP);
		Wall("BottomBarrier2", -8.8f, -3.8f, BIN_FLOOR_TOP - 1f, BIN_FLOOR_TOP);
		Wall("DividerBarrier", -3.8f, -3.5f, -6.5f, -1f);
		Wall("RightBarrier", 17.6f, 18f, -6f, 6f);
		Wall("LeftBarrier", -9.2f, -8.8f, -7f, 6f);
	}

	public static GameObject Wall(string name, float x1, float x2, float y1, float y2)
	{
		GameObject wall = global::Build.Obj(name, (x1 + x2) / 2f, (y1 + y2) / 2f);
		global::Build.Box(wall, x2 - x1, y2 - y1);
		return wall;
	}

	static void Claw()
	{
		GameObject rod = global::Build.Obj("ClawRod", CLAW_X, ROD_Y);
		global::Build.Sprite(rod, "claw rod", 3);
		GameObject claw = global::Build.Obj("Claw", CLAW_X, CLAW_Y);
		claw.layer = LAYER_CLAW;
		global::Build.Sprite(claw, "claw open", 4);
		// the claw's body: from its tips (1.245 below) up, as UFOCatcherClaw's clawArea
		global::Build.Box(claw, 1.4f, 2f * UFOCatcherClaw.TIPS_OFFSET_Y);
		global::Build.Body(claw, true, 0f);
		claw.AddComponent<UFOCatcherClaw>().clawSprites = new Sprite[] { new Sprite("claw open"), new Sprite("claw closed") };
	}

	static void Jumbler(string name, int num, float x)
	{
		GameObject jumbler = global::Build.Obj(name, x, -5.2f);
		global::Build.Sprite(jumbler, "jumbler", 2);
		global::Build.Body(jumbler, true, 0f);
		jumbler.AddComponent<UFOCatcherJumbler>().jumblerNum = num;
	}

	static void PowerUps()
	{
		GameObject menu = global::Build.Obj("PowerUps", 6f, -8f);
		PowerUpsMenu menuScript = menu.AddComponent<PowerUpsMenu>();
		menuScript.powerUps = new GameObject[] {
			global::Build.Prefab(NewPlushy<LifePowerUp>("life power up", -1, 1f, 1f, 0.2f)),
			global::Build.Prefab(NewPlushy<StopJumblerPowerUp>("stop power up", -1, 1f, 1f, 0.2f)),
			global::Build.Prefab(NewPlushy<TransparentClawPowerUp>("transparent power up", -1, 1f, 1f, 0.2f)) };
		GameObject life = Button("LifePowerUp", "life power up button", 3f, -8f, 2f, 1.5f, menu);
		life.AddComponent<LifePowerUpButton>().lifePowerUpText = global::Build.Text(global::Build.Obj("Text", 3.5f, -8.5f, life), "x0");
		GameObject stop = Button("StopPowerUp", "stop power up button", 6f, -8f, 2f, 1.5f, menu);
		stop.AddComponent<StopJumblerPowerUpButton>().stopJumblerPowerUpText = global::Build.Text(global::Build.Obj("Text", 6.5f, -8.5f, stop), "x0");
		GameObject transparent = Button("TransparentPowerUp", "transparent power up button", 9f, -8f, 2f, 1.5f, menu);
		transparent.AddComponent<TransparentClawPowerUpButton>().transparentPowerUpText = global::Build.Text(global::Build.Obj("Text", 9.5f, -8.5f, transparent), "x0");
	}

	// A touchable sprite with a box (layer 0 unless the caller says otherwise).
	public static GameObject Button(string name, string sprite, float x, float y, float w, float h, GameObject parent = null)
	{
		GameObject button = global::Build.Obj(name, x, y, parent);
		global::Build.Sprite(button, sprite, 10);
		global::Build.Box(button, w, h);
		return button;
	}

	// "NAME/Canvas/Text" with a UI Text, as UFOCatcherLevel and UFOCatcherPlushiesToCatch find it.
	public static Text CanvasText(GameObject parent, string text)
	{
		Vector3 p = parent.transform.position;
		GameObject canvas = global::Build.Obj("Canvas", p.x, p.y, parent);
		return global::Build.Text(global::Build.Obj("Text", p.x, p.y, canvas), text);
	}

	// The sprite name of plushy type t in a mode (the box plushy, the win screen's prizes).
	public static string PlushyName(int mode, int type)
	{
		if (mode == 1)
		{
			return NORMAL_PLUSHIES[type];
		}
		return MODE_NAMES[mode - 1] + " plushy " + type;
	}

	public static Sprite[] PlushySprites(int mode)
	{
		Sprite[] sprites = new Sprite[20];
		for (int t = 0; t < 20; t++)
		{
			sprites[t] = new Sprite(PlushyName(mode, t));
		}
		return sprites;
	}

	// A catchable plushy (not yet a prefab, so a mode can add children): sprite, box (w x h, centred),
	// body with gravity, tag "Plushy", layer 10, its type; the claw catches it at (0, yOffSet).
	public static GameObject NewPlushy<T>(string sprite, int type, float w, float h, float yOffSet) where T : UFOCatcherPlushy
	{
		GameObject plushy = new GameObject(sprite);
		plushy.tag = "Plushy";
		plushy.layer = LAYER_PLUSHY;
		global::Build.Sprite(plushy, sprite, 2).sortingLayerName = "Plushy";
		global::Build.Box(plushy, w, h);
		global::Build.Body(plushy, false, 1f);
		T script = plushy.AddComponent<T>();
		script.type = type;
		script.xOffSet = 0f;
		script.yOffSet = yOffSet;
		return plushy;
	}

	// A plushy prefab of a mode's type; the box is narrower than the generator's width so plushies
	// at the edge locations stay clear of the divider and the jumblers at rest.
	public static GameObject Plushy<T>(int mode, int type, float width, float h = 1.2f) where T : UFOCatcherPlushy
	{
		return global::Build.Prefab(NewPlushy<T>(PlushyName(mode, type), type, width * 0.7f, h, h / 4f));
	}

	public static GameObject Plushy(int mode, int type, float width, float h = 1.2f)
	{
		return Plushy<UFOCatcherPlushy>(mode, type, width, h);
	}

	// A static barrier prefab: the claw that drops on it goes back up.
	public static GameObject StaticBarrier(string sprite, float w, float h)
	{
		GameObject barrier = new GameObject(sprite);
		global::Build.Sprite(barrier, sprite, 3);
		global::Build.Box(barrier, w, h);
		barrier.AddComponent<UFOCatcherStaticBarrier>();
		return global::Build.Prefab(barrier);
	}

	// A moving platform (not yet a prefab): layer 14, kinematic body, box; with oneWay, a trigger
	// child under it (MovingPlatformOneWayTrigger) lets what comes from below pass through.
	public static GameObject NewMovingBarrier<T>(string sprite, float w, float h, bool oneWay) where T : UFOCatcherMovingPlatformBarrier
	{
		GameObject platform = new GameObject(sprite);
		platform.layer = LAYER_MOVING_PLATFORM;
		global::Build.Sprite(platform, sprite, 3).sortingLayerName = "MovingBarrier";
		BoxCollider2D box = global::Build.Box(platform, w, h);
		global::Build.Body(platform, true, 0f);
		platform.AddComponent<T>();
		if (oneWay)
		{
			GameObject trigger = global::Build.Obj("OneWayTrigger", 0f, -h / 2f - 0.3f, platform);
			trigger.layer = LAYER_MOVING_PLATFORM;
			global::Build.Box(trigger, w, 0.5f, true);
			trigger.AddComponent<MovingPlatformOneWayTrigger>().platformCollider = box;
		}
		return platform;
	}

	// Normal mode: 20 plushies (19 is the car), a static barrier and two platforms.
	static void Normal(GameObject generator)
	{
		NormalModePlushyGenerator normal = generator.AddComponent<NormalModePlushyGenerator>();
		normal.plushies = new GameObject[20];
		for (int t = 0; t < 19; t++)
		{
			normal.plushies[t] = Plushy(1, t, NORMAL_WIDTHS[t], t == 14 ? 1f : 1.2f);
		}
		GameObject car = NewPlushy<NormalModeCarPlushy>(PlushyName(1, 19), 19, 2.4f, 1.2f, 0.3f);
		car.AddComponent<Animator>();
		normal.plushies[19] = global::Build.Prefab(car);
		normal.staticBarriers = new GameObject[] { StaticBarrier("static barrier", 2.5f, 0.5f) };
		normal.movingBarriers = new GameObject[] {
			global::Build.Prefab(NewMovingBarrier<NormalModePlatformBarrier>("platform", NormalModePlatformBarrier.PLATFORM_WIDTH, NormalModePlatformBarrier.PLATFORM_HEIGHT, true)),
			global::Build.Prefab(NewMovingBarrier<NormalModePlatformBarrier>("platform 2", NormalModePlatformBarrier.PLATFORM_WIDTH, NormalModePlatformBarrier.PLATFORM_HEIGHT, true)) };
	}

	// The win screen: texts, stars, badges, the rate-game prompt, Next Level and Play Again (layer 0),
	// the prizes caught and the bonus plushy sign.
	static GameObject WinPrefab(int mode)
	{
		GameObject win = global::Build.Obj("Win", 0f, 2f);
		global::Build.Sprite(win, "win", 40).enabled = false;
		UFOCatcherWin script = win.AddComponent<UFOCatcherWin>();
		script.creditsWon = global::Build.Text(global::Build.Obj("CreditsWon", 0f, 3.5f, win), "");
		script.totalCredits = global::Build.Text(global::Build.Obj("TotalCredits", 0f, 2.5f, win), "");
		GameObject star = global::Build.Obj("Star", 0f, 6.27625f);
		global::Build.Sprite(star, "star", 42);
		script.star = global::Build.Prefab(star);
		GameObject bonus = global::Build.Obj("BonusPlushy", 0f, 0.5f);
		global::Build.Sprite(bonus, MODE_NAMES[mode - 1] + " bonus plushy", 42);
		script.bonusPlushy = global::Build.Prefab(bonus);
		script.completeSetBadge = global::Build.Obj("CompleteSetBadge", -5f, 0.5f, win);
		global::Build.Sprite(script.completeSetBadge, "complete set badge", 42);
		script.perfectScoreBadge = global::Build.Obj("PerfectScoreBadge", 5f, 0.5f, win);
		global::Build.Sprite(script.perfectScoreBadge, "perfect score badge", 42);
		script.rateGame = RateGamePrefab();

		GameObject playAgain = Button("PlayAgain", "play again button", -3f, -1.5f, 3f, 1.5f, win);
		playAgain.AddComponent<UFOCatcherPlayAgainTouchArea>();
		Button("NextLevel", "next level button", 3f, -1.5f, 3f, 1.5f, win)
			.AddComponent<UFOCatcherNextLevelTouchArea>().playAgain = playAgain;

		GameObject prizes = global::Build.Obj("PrizesCaught", 0f, -3.5f, win);
		UFOCatcherWinPrizesCaught prizesScript = prizes.AddComponent<UFOCatcherWinPrizesCaught>();
		prizesScript.normalPlushies = PlushySprites(1);
		prizesScript.restaurantPlushies = PlushySprites(2);
		prizesScript.beachPlushies = PlushySprites(3);
		prizesScript.spacePlushies = PlushySprites(4);
		prizesScript.carnivalPlushies = PlushySprites(5);
		for (int i = 0; i < 7; i++)
		{
			global::Build.Obj("Prize" + (i + 1), -4.5f + i * 1.5f, -3.5f, prizes).AddComponent<SpriteRenderer>().sortingOrder = 42;
		}

		GameObject sign = global::Build.Obj("BonusPlushySign", 6f, 4.5f, win);
		UFOCatcherBonusPlushySign signScript = sign.AddComponent<UFOCatcherBonusPlushySign>();
		signScript.bonusPlushyRend = global::Build.Sprite(sign, "bonus plushy sign", 42);
		signScript.bonusPlushies = new Sprite[6];
		for (int m = 0; m < 6; m++)
		{
			signScript.bonusPlushies[m] = new Sprite(MODE_NAMES[m] + " bonus plushy");
		}
		return global::Build.Prefab(win);
	}

	// The rate-game prompt: its text and Yes / Later / Never on layer 17 (RateGameTouchLogic2D).
	static GameObject RateGamePrefab()
	{
		GameObject rate = global::Build.Obj("RateGame", 0f, 1f);
		global::Build.Sprite(rate, "rate game", 50);
		RateGame script = rate.AddComponent<RateGame>();
		script.rateText = global::Build.Text(global::Build.Obj("Text", 0f, 1.8f, rate), "");
		GameObject yes = RateButton(rate, "Yes", -3.5f);
		script.yesText = yes.GetComponentInChildren<Text>();
		script.yesRef = yes.AddComponent<RateGameYesTouchArea>();
		script.yesRef.rateGameRef = script;
		GameObject later = RateButton(rate, "Later", 0f);
		script.laterText = later.GetComponentInChildren<Text>();
		script.laterRef = later.AddComponent<RateGameLaterTouchArea>();
		script.laterRef.rateGameRef = script;
		GameObject never = RateButton(rate, "Never", 3.5f);
		script.neverText = never.GetComponentInChildren<Text>();
		script.neverRef = never.AddComponent<RateGameNeverTouchArea>();
		script.neverRef.rateGameRef = script;
		return global::Build.Prefab(rate);
	}

	static GameObject RateButton(GameObject rate, string name, float x)
	{
		GameObject button = Button(name, "rate game button", x, 0.3f, 3f, 1f, rate);
		button.layer = LAYER_RATE_GAME;
		global::Build.Text(global::Build.Obj("Text", x, 0.3f, button), "");
		return button;
	}

	// The lose screen and its Play Again (layer 0).
	static GameObject LosePrefab()
	{
		GameObject lose = global::Build.Obj("Lose", 0f, 2f);
		global::Build.Sprite(lose, "lose", 40);
		lose.AddComponent<UFOCatcherLose>();
		Button("PlayAgain", "play again button", 0f, -1.5f, 3f, 1.5f, lose).AddComponent<UFOCatcherPlayAgainTouchArea>();
		return global::Build.Prefab(lose);
	}
}

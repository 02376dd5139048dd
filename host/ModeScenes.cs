using UnityEngine;

// The game scene's mode part (GameScene builds the rest): the mode's generator on
// "PlushyGenerator" with its plushy prefabs (index = type), its static and moving barrier prefabs,
// and the objects its scripts find or are handed. Sizes and places follow the numbers in the code.
public static class ModeScenes
{
	// The widths each generator gives locationGenerator, by type (19: the bonus plushy; Normal's is
	// the car, made apart).
	static readonly float[] WIDTHS = {
		2.3125f, 2.3125f, 2.3125f, 2.3125f, 2.6875f, 2.75f, 2.75f, 2.5f, 2.5f, 2.4375f, 2.4375f, 2.4375f,
		2.375f, 2.375f, 4.0625f, 2.375f, 2.125f, 2.59375f, 2.59375f, 2.38f };
	static readonly float[] SPACE_WIDTHS = {
		2.43f, 2.43f, 2.3125f, 3.5f, 2.565f, 2.66f, 2.66f, 2.65f, 2.375f, 3.45f, 2.36f, 2.35f,
		3f, 3f, 2.3f, 2.3f, 2.7f, 2.55f, 2.55f, 2.4f };
	static readonly float[] CARNIVAL_WIDTHS = {
		2.475f, 2.3125f, 2.3125f, 2.3125f, 2.6875f, 2.75f, 2.75f, 2.5f, 2.875f, 2.475f, 2.715f, 2.475f,
		2.145f, 2.355f, 1.925f, 2.315f, 2.445f, 2.625f, 2.715f, 2.525f };

	// Where the hints show: over the play area, clear of the buttons along the bottom and top.
	const float HINT_X = 7f;
	const float HINT_Y = 1.5f;

	/// <summary>
	/// Any mode outside 1..6 adds no mode part at all.
	/// </summary>
	public static void Build(int mode, GameObject plushyGenerator)
	{
		switch (mode)
		{
			case 1:
				Normal(plushyGenerator);
				break;
			case 2:
				Restaurant(plushyGenerator);
				break;
			case 3:
				Beach(plushyGenerator);
				break;
			case 4:
				Space(plushyGenerator);
				break;
			case 5:
				Carnival(plushyGenerator);
				break;
			case 6:
				Xmas(plushyGenerator);
				break;
		}
	}

	// The mode's generator with plushy prefabs of types 0..made-1 (index = type) in an array of
	// length; each box is narrower than the generator's width so plushies at the edge locations stay
	// clear of the divider and the jumblers at rest.
	static T Generator<T>(GameObject go, int mode, float[] widths, int made, int length) where T : UFOCatcherPlushyGenerator
	{
		// made must not exceed widths.Length or length. Slots from made up to length - 1 stay null
		// for the caller to fill.
		T gen = go.AddComponent<T>();
		gen.plushies = new GameObject[length];
		for (int t = 0; t < made; t++)
		{
			// Type 14 is 1 high and the rest 1.2. The catch offset is a quarter of the height,
			// 0.25 or 0.3.
			float h = t == 14 ? 1f : 1.2f;
			gen.plushies[t] = Make.Prefab(GameScene.NewPlushy<UFOCatcherPlushy>(GameScene.PlushyName(mode, t), t, widths[t] * 0.7f, h, h / 4f));
		}
		return gen;
	}

	// A static barrier prefab: the claw that drops on it goes back up.
	static GameObject StaticBarrier(string sprite, float w, float h)
	{
		GameObject barrier = new GameObject(sprite);
		Make.Sprite(barrier, sprite, 3);
		Make.Box(barrier, w, h);
		barrier.AddComponent<UFOCatcherStaticBarrier>();
		return Make.Prefab(barrier);
	}

	// A moving platform prefab: layer 14, kinematic body, box; with oneWay, a trigger child under it
	// (MovingPlatformOneWayTrigger) lets what comes from below pass through.
	static GameObject MovingBarrier<T>(string sprite, float w, float h, bool oneWay) where T : UFOCatcherMovingPlatformBarrier
	{
		GameObject platform = new GameObject(sprite);
		platform.layer = Scenes.LAYER_MOVING_PLATFORM;
		Make.Sprite(platform, sprite, 3);
		BoxCollider2D box = Make.Box(platform, w, h);
		Make.Body(platform, true, 0f);
		platform.AddComponent<T>();
		if (oneWay)
		{
			// The trigger is 0.5 high and centred 0.3 below the platform's bottom, so it spans
			// from 0.05 to 0.55 under it.
			GameObject trigger = Make.Obj("OneWayTrigger", 0f, -h / 2f - 0.3f, platform);
			trigger.layer = Scenes.LAYER_MOVING_PLATFORM;
			Make.Box(trigger, w, 0.5f, true);
			// The trigger is handed the platform's solid box, not its own.
			trigger.AddComponent<MovingPlatformOneWayTrigger>().platformCollider = box;
		}
		return Make.Prefab(platform);
	}

	// Normal: 20 plushies (19 is the car), a static barrier and two platforms.
	static void Normal(GameObject generator)
	{
		// Generator makes types 0..18. It leaves slot 19 empty, and the car fills it below.
		NormalModePlushyGenerator gen = Generator<NormalModePlushyGenerator>(generator, 1, WIDTHS, 19, 20);
		GameObject car = GameScene.NewPlushy<NormalModeCarPlushy>(GameScene.PlushyName(1, NormalModePlushyValues.CAR_HAMMY_PLUSHY), NormalModePlushyValues.CAR_HAMMY_PLUSHY, 2.4f, 1.2f, 0.3f);
		// The car is the only Normal plushy given an Animator.
		car.AddComponent<Animator>();
		gen.plushies[NormalModePlushyValues.CAR_HAMMY_PLUSHY] = Make.Prefab(car);
		gen.staticBarriers = new GameObject[] { StaticBarrier("static barrier", 2.5f, 0.5f) };
		gen.movingBarriers = new GameObject[] {
			MovingBarrier<NormalModePlatformBarrier>("platform", NormalModePlatformBarrier.PLATFORM_WIDTH, NormalModePlatformBarrier.PLATFORM_HEIGHT, true),
			MovingBarrier<NormalModePlatformBarrier>("platform 2", NormalModePlatformBarrier.PLATFORM_WIDTH, NormalModePlatformBarrier.PLATFORM_HEIGHT, true) };
	}

	// Restaurant: dishes (moving platforms, layer 14) and a counter barrier.
	static void Restaurant(GameObject generator)
	{
		UFOCatcherPlushyGenerator gen = Generator<RestaurantModePlushyGenerator>(generator, 2, WIDTHS, 20, 20);
		gen.staticBarriers = new GameObject[] { StaticBarrier("restaurant barrier", 1.5f, 2f) };
		gen.movingBarriers = new GameObject[] { MovingBarrier<RestaurantModeDishBarrier>(
			"dish", RestaurantModeDishBarrier.DISH_WIDTH, RestaurantModeDishBarrier.DISH_HEIGHT, false) };
	}

	// Xmas: candy canes (moving platforms, layer 14) and a barrier.
	static void Xmas(GameObject generator)
	{
		UFOCatcherPlushyGenerator gen = Generator<XmasModePlushyGenerator>(generator, 6, WIDTHS, 20, 20);
		gen.staticBarriers = new GameObject[] { StaticBarrier("xmas barrier", 2.5f, 0.5f) };
		gen.movingBarriers = new GameObject[] { MovingBarrier<XmasModeCandyCaneMovingBarrier>(
			"candy cane", XmasModeCandyCaneMovingBarrier.CANDY_CANE_WIDTH, XmasModeCandyCaneMovingBarrier.CANDY_CANE_HEIGHT, false) };
	}

	// Beach: 20 plushies and the crab (20), an umbrella barrier, the wave, the dolphin, the crab hint.
	static void Beach(GameObject generator)
	{
		// The array has length 21 because slot 20 holds the crab, one past the 20 plushy types.
		BeachModePlushyGenerator gen = Generator<BeachModePlushyGenerator>(generator, 3, WIDTHS, 20, 21);
		gen.plushies[20] = Make.Prefab(Crab());
		gen.staticBarriers = new GameObject[] { StaticBarrier("beach barrier", 2.5f, 0.5f) };

		// the wave: a kinematic wall rolling along the floor between x 0.9 and 11.3, pushing plushies
		// (not the crabs, which stop only at the machine's walls: see the layer matrix in Scenes)
		GameObject wave = new GameObject("wave");
		wave.layer = Scenes.LAYER_WATER;
		Make.Sprite(wave, "wave", 4);
		// The height is 2 x (-3.6 - FLOOR_TOP) = 2.3, so a wave centred on the floor's top reaches
		// y -3.6.
		Make.Box(wave, 1f, 2f * (-3.6f - GameScene.FLOOR_TOP));
		Make.Body(wave, true, 0f);
		wave.AddComponent<BeachModeWaveBarrier>();
		gen.movingBarriers = new GameObject[] { Make.Prefab(wave) };

		GameObject dolphin = Make.Obj("Dolphin", 0f, 0f);
		Make.Sprite(dolphin, "dolphin", 1);
		dolphin.AddComponent<Animator>();
		dolphin.AddComponent<BeachModeDolphin>();

		GameObject crabHints = Hint("CrabHints", "crab hint", false);
		// Find depends on Hint naming its child "DontShow".
		crabHints.transform.Find("DontShow").gameObject.AddComponent<BeachModeHintsDontShow>();
		Make.Obj("Hints", 0f, 0f).AddComponent<BeachModeHints>().crabHints = Make.Prefab(crabHints);
	}

	// The crab: a plushy (type 20, never a target) that walks the floor; a trigger on each claw
	// (BeachModeCrabClawArea) that the crab turns on as it walks that way.
	static GameObject Crab()
	{
		GameObject crab = GameScene.NewPlushy<BeachModeCrabPlushy>("crab", 20, 2f, 0.9f, 0.2f);
		// This drops the "Plushy" tag NewPlushy gave and moves the crab off the plushy layer.
		crab.tag = "Untagged";
		crab.layer = Scenes.LAYER_CRAB;
		crab.AddComponent<Animator>();
		BeachModeCrabPlushy script = crab.GetComponent<BeachModeCrabPlushy>();
		// The claw triggers are 1 wide and centred 1.6 either side. The crab's own box reaches 1
		// from its centre, so each trigger covers 1.1 to 2.1 out.
		script.leftClawRef = CrabClaw(crab, "LeftClaw", -1.6f);
		script.rightClawRef = CrabClaw(crab, "RightClaw", 1.6f);
		return crab;
	}

	static BeachModeCrabClawArea CrabClaw(GameObject crab, string name, float x)
	{
		GameObject claw = Make.Obj(name, x, 0f, crab);
		claw.layer = Scenes.LAYER_CRAB;
		// Each claw trigger stays off until the crab turns it on.
		Make.Box(claw, 1f, 1f, true).enabled = false;
		return claw.AddComponent<BeachModeCrabClawArea>();
	}

	// Space: plushies with a "PlushyCollisionArea" child (the UFO's beam looks for it), the UFO ham
	// (19), asteroid and laser barriers, UFOs with their beams, the gravity message, the machine's
	// floor and top that change gravity, the right barrier trigger, the spaceship, the hints.
	static void Space(GameObject generator)
	{
		SpaceModePlushyGenerator gen = generator.AddComponent<SpaceModePlushyGenerator>();
		// This array is filled by hand: types 0..18 in the loop, and 19 is the UFO ham below.
		gen.plushies = new GameObject[GameMode.NUM_OF_PLUSHIES];
		for (int t = 0; t < 19; t++)
		{
			gen.plushies[t] = Make.Prefab(SpacePlushy(GameScene.NewPlushy<UFOCatcherPlushy>(
				GameScene.PlushyName(4, t), t, SPACE_WIDTHS[t] * 0.7f, 1.2f, 0.3f)));
		}
		GameObject ham = SpacePlushy(GameScene.NewPlushy<SpaceModeUFOHamPlushy>(GameScene.PlushyName(4, 19), 19, 2f, 1.2f, 0.3f));
		// it flies its path by itself until it is caught (UFOCatcherPlushy.caught makes it dynamic)
		ham.GetComponent<Rigidbody2D>().isKinematic = true;
		gen.plushies[19] = Make.Prefab(ham);

		gen.staticBarriers = new GameObject[] { Asteroid(), Laser() };
		gen.movingBarriers = new GameObject[] { Ufo("ufo 1"), Ufo("ufo 2"), Ufo("ufo 3") };

		GameObject message = Make.Obj("GravityMessage", 14f, 6.5f);
		Make.Sprite(message, "earth gravity message", 10);
		message.AddComponent<SpaceModeGravityMessage>().gravityMessageSprites = new Sprite[] {
			new Sprite("earth gravity message"), new Sprite("moon gravity message"), new Sprite("zero gravity message") };

		// the machine's floor and a top above the claw over the whole width (the chute too), under "ClawMachine"
		GameObject machine = Make.Obj("ClawMachine", 0f, 0f);
		// The floor is found by name, so Machine must already have made it.
		GameObject bottom = GameObject.Find("BottomBarrier");
		bottom.transform.SetParent(machine.transform);
		bottom.AddComponent<SpaceModeBottomBarrier>();
		// The top spans x -9.2 to 18.4, across both side walls. It lies at y 5.3 to 5.8, above the
		// claw's start at y 4 and under the rod at 6.5.
		GameObject top = GameScene.Wall("TopBarrier", -9.2f, 18.4f, 5.3f, 5.8f);
		top.transform.SetParent(machine.transform);
		top.AddComponent<SpaceModeTopBarrier>();

		// This trigger spans x 16.8 to 18 and y -5.5 to 4.5, overlapping the right wall.
		GameObject right = Make.Obj("RightBarrierTrigger", 17.4f, -0.5f);
		Make.Box(right, 1.2f, 10f, true);
		right.AddComponent<SpaceModeRightBarrier>();

		GameObject ship = Make.Obj("Spaceship", -16.1f, -16f);
		Make.Sprite(ship, "spaceship ham", 1);
		ship.AddComponent<Animator>();
		ship.AddComponent<SpaceModeSpaceshipHam>();

		GameObject gravityHints = Hint("GravityHints", "gravity hint", true);
		gravityHints.AddComponent<SpaceModeGravityHints>().gravityText =
			Make.Text(Make.Obj("Text", HINT_X, HINT_Y + 1f, gravityHints));
		// hintNum tells the two don't-show boxes apart: 1 for gravity, 2 for the UFO.
		gravityHints.transform.Find("DontShow").gameObject.AddComponent<SpaceModeHintsDontShow>().hintNum = 1;
		GameObject ufoHints = Hint("UFOHints", "ufo hint", true);
		ufoHints.AddComponent<SpaceModeUFOHints>();
		ufoHints.transform.Find("DontShow").gameObject.AddComponent<SpaceModeHintsDontShow>().hintNum = 2;
		SpaceModeHints hints = Make.Obj("Hints", 0f, 0f).AddComponent<SpaceModeHints>();
		hints.gravityHints = Make.Prefab(gravityHints);
		hints.ufoHints = Make.Prefab(ufoHints);
	}

	static GameObject SpacePlushy(GameObject plushy)
	{
		BoxCollider2D box = plushy.GetComponent<BoxCollider2D>();
		GameObject area = Make.Obj("PlushyCollisionArea", 0f, 0f, plushy);
		area.tag = "PlushyCollisionArea";
		area.layer = Scenes.LAYER_PLUSHY;
		// The area has the plushy's box size but is a trigger, found by its tag.
		Make.Box(area, box.size.x, box.size.y, true);
		return plushy;
	}

	// An asteroid: stops the claw, and its top throws off the plushies that land on it.
	static GameObject Asteroid()
	{
		GameObject asteroid = new GameObject("asteroid");
		Make.Sprite(asteroid, "asteroid", 3);
		Make.Box(asteroid, 2.5f, 1f);
		asteroid.AddComponent<UFOCatcherStaticBarrier>();
		asteroid.AddComponent<SpaceModeAsteroidTop>();
		return Make.Prefab(asteroid);
	}

	// A laser: its emitter stops the claw; its beam down to the floor blows plushies aside.
	static GameObject Laser()
	{
		GameObject laser = new GameObject("laser barrier");
		Make.Sprite(laser, "laser barrier", 3);
		Make.Box(laser, 2.5f, 0.5f);
		laser.AddComponent<UFOCatcherStaticBarrier>();
		// The beam is centred 3 below the emitter and is 5.5 high, so it spans 0.25 to 5.75 under
		// the emitter's centre.
		GameObject beam = Make.Obj("Laser", 0f, -3f, laser);
		Make.Sprite(beam, "laser", 2);
		Make.Box(beam, 0.5f, 5.5f, true);
		beam.AddComponent<SpaceModeLaserBarrier>();
		return Make.Prefab(laser);
	}

	// A UFO: a catchable "plushy" (type 20, never a target) flying left and right without gravity,
	// its beam a trigger down to the floor (off until it has flown 3.1 s).
	static GameObject Ufo(string sprite)
	{
		// The UFO has type 20 and a catch offset of 0.
		GameObject ufo = GameScene.NewPlushy<SpaceModeUFOBarrier>(sprite, 20, 2f, 0.8f, 0f);
		// It is left untagged, unlike NewPlushy's "Plushy".
		ufo.tag = "Untagged";
		// The body stays dynamic, but gravity scale is set to 0.
		ufo.GetComponent<Rigidbody2D>().gravityScale = 0f;
		SpaceModeUFOBarrier script = ufo.GetComponent<SpaceModeUFOBarrier>();
		script.ufoSprites = new Sprite[] { new Sprite(sprite), new Sprite(sprite + " with plushy") };
		// The beam box is 4.4 high and centred 2.6 below, so it spans 0.4 to 4.8 under the UFO's
		// centre.
		GameObject beam = Make.Obj("Beam", 0f, -2.6f, ufo);
		Make.Sprite(beam, "ufo beam", 1);
		Make.Box(beam, 1f, 4.4f, true);
		script.beamRef = beam.AddComponent<SpaceModeUFOAbductionBeam>();
		script.beamRef.ufoRef = script;
		return Make.Prefab(ufo);
	}

	// Carnival: balloons, ferris wheels and carousels (rides on layer 18), each with its generator,
	// handed to the plushy generator; the balloon and wheel/carousel hints.
	static void Carnival(GameObject generator)
	{
		CarnivalModePlushyGenerator gen = Generator<CarnivalModePlushyGenerator>(generator, 5, CARNIVAL_WIDTHS, 20, 20);

		GameObject balloons = Make.Obj("BalloonGenerator", 0f, 0f);
		gen.balloonGenerator = balloons.AddComponent<CarnivalModeBalloonGenerator>();
		gen.balloonGenerator.balloons = new GameObject[] { Balloon("red balloon"), Balloon("blue balloon"), Balloon("yellow balloon") };

		GameObject wheels = Make.Obj("FerrisWheelGenerator", 0f, 0f);
		gen.wheelGenerator = wheels.AddComponent<CarnivalModeFerrisWheelGenerator>();
		gen.wheelGenerator.ferrisWheel = FerrisWheel();

		GameObject carousels = Make.Obj("CarouselGenerator", 0f, 0f);
		gen.carouselGenerator = carousels.AddComponent<CarnivalModeCarouselGenerator>();
		gen.carouselGenerator.carousel = Carousel();

		GameObject balloonHints = Hint("BalloonHints", "balloon hint", true);
		balloonHints.AddComponent<CarnivalModeBalloonHints>();
		balloonHints.transform.Find("DontShow").gameObject.AddComponent<CarnivalModeHintsDontShow>().hintNum = 1;
		GameObject rideHints = Hint("WheelCarouselHints", "wheel carousel hint", true);
		rideHints.AddComponent<CarnivalModeWheelCarouselHints>();
		rideHints.transform.Find("DontShow").gameObject.AddComponent<CarnivalModeHintsDontShow>().hintNum = 2;
		CarnivalModeHints hints = Make.Obj("Hints", 0f, 0f).AddComponent<CarnivalModeHints>();
		hints.balloonHints = Make.Prefab(balloonHints);
		hints.wheelCarouselHints = Make.Prefab(rideHints);
	}

	// A balloon: light and slow to fall (layer 10, so the claw passes it: it pops by its catch area).
	static GameObject Balloon(string sprite)
	{
		GameObject balloon = new GameObject(sprite);
		// Balloons are made without NewPlushy, so they get no "Plushy" tag and no plushy script.
		balloon.layer = Scenes.LAYER_PLUSHY;
		Make.Sprite(balloon, sprite, 16);
		Make.Box(balloon, 1.6f, 2.2f);
		// A balloon has gravity scale 0.15, against the plushies' 1, and a mass of 0.05.
		Rigidbody2D body = Make.Body(balloon, false, 0.15f);
		body.mass = 0.05f;
		balloon.AddComponent<CarnivalModeBalloon>().popSprite = new Sprite("popped balloon");
		return Make.Prefab(balloon);
	}

	// A ferris wheel (made at y -2.1): the wheel turns (kinematic body) with four points on it, and
	// four seats (layer 18, kinematic) that CarnivalModeFerrisWheel moves to the points.
	static GameObject FerrisWheel()
	{
		const float CENTRE_Y = 2f;
		const float RADIUS = 2.6f;
		GameObject root = new GameObject("FerrisWheel");
		Make.Sprite(root, "ferris wheel stand", 1);
		CarnivalModeFerrisWheel script = root.AddComponent<CarnivalModeFerrisWheel>();
		GameObject wheel = Make.Obj("Wheel", 0f, CENTRE_Y, root);
		Make.Sprite(wheel, "ferris wheel", 2);
		Make.Body(wheel, true, 0f);
		script.wheel = wheel;
		// The points sit at radius 2.6 round (0, 2): (-2.6, 2), (0, 4.6), (2.6, 2) and (0, -0.6).
		Vector2[] at = { new Vector2(-RADIUS, CENTRE_Y), new Vector2(0f, CENTRE_Y + RADIUS),
			new Vector2(RADIUS, CENTRE_Y), new Vector2(0f, CENTRE_Y - RADIUS) };
		GameObject[] points = new GameObject[4];
		GameObject[] seats = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Points are children of the turning wheel. Seats are children of the root, so they do
			// not turn with it; the script carries them to the points.
			points[i] = Make.Obj("Point" + (i + 1), at[i].x, at[i].y, wheel);
			seats[i] = Make.Obj("Seat" + (i + 1), at[i].x, at[i].y, root);
			seats[i].layer = Scenes.LAYER_RIDE;
			Make.Sprite(seats[i], "ferris wheel seat", 3);
			Make.Box(seats[i], 2.08f, 0.5f);
			Make.Body(seats[i], true, 0f);
			seats[i].AddComponent<CarnivalModeFerrisWheelSeat>();
		}
		script.point1 = points[0];
		script.point2 = points[1];
		script.point3 = points[2];
		script.point4 = points[3];
		script.seat1 = seats[0];
		script.seat2 = seats[1];
		script.seat3 = seats[2];
		script.seat4 = seats[3];
		return Make.Prefab(root);
	}

	// A carousel (made at y 1.1): it moves left and right; its horse (layer 18, kinematic) rides up and down
	// and carries the plushy that lands on its saddle.
	static GameObject Carousel()
	{
		GameObject root = new GameObject("Carousel");
		CarnivalModeCarousel script = root.AddComponent<CarnivalModeCarousel>();
		GameObject rod = Make.Obj("Rod", 0f, 0f, root);
		Make.Sprite(rod, "carousel rod", 0);
		script.rod = rod.AddComponent<CarnivalModeCarouselRod>();
		GameObject horse = Make.Obj("Horse", 0f, -1.5f, root);
		horse.layer = Scenes.LAYER_RIDE;
		Make.Sprite(horse, "horse 0", 1);
		// its saddle, where CarnivalModeCarouselHorse's platform area is
		Make.Box(horse, 1.2f, 0.2f).offset = new Vector2(-0.52f, 0.17f);
		Make.Body(horse, true, 0f);
		script.horse = horse.AddComponent<CarnivalModeCarouselHorse>();
		script.horse.carousel = script;
		// The horse starts on "horse 0", the first of its four frames.
		script.horse.horseSprites = Make.Sprites("horse ", 4);
		return Make.Prefab(root);
	}

	// A hint (not yet a prefab): its picture, a box that takes a touch when touchable, and the
	// "don't show again" box "DontShow" whose renderer is the tick (hidden until ticked). The boxes
	// are triggers: touches find them, falling balloons and plushies pass.
	static GameObject Hint(string name, string sprite, bool touchable)
	{
		GameObject hint = Make.Obj(name, HINT_X, HINT_Y);
		Make.Sprite(hint, sprite, 30);
		if (touchable)
		{
			// Only a touchable hint gets a box to tap; the crab hint has none.
			Make.Box(hint, 8f, 4.5f, true);
		}
		// The tick box sits 1.6 below the picture. Beach, Space and Carnival find it by this name.
		GameObject dontShow = Make.Obj("DontShow", HINT_X, HINT_Y - 1.6f, hint);
		Make.Sprite(dontShow, "dont show again tick", 31);
		Make.Box(dontShow, 3f, 0.8f, true);
		return hint;
	}
}

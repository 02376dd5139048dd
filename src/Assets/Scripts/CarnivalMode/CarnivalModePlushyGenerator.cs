/*
 * Spawns the plushy prefabs for each carnival-mode level and then runs timed events as plushies
 * are caught. Each generatePlushiesLevelN override draws random prefab indices and writes a spawn
 * position into the inherited start field. That position comes either from locationGenerator's
 * horizontal slots or from a ferris wheel seat helper. The override then instantiates the prefab,
 * appends it to myPlushies, and starts any wheels, carousel or balloons through the three
 * generator references. Most levels also launch a coroutine that shows a message and jumbles after
 * a delay, and messageJumbler2 reacts to catchRef.plushiesToCatch with jumbles, wheel or carousel
 * speed changes, or a stop.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every plushy index used below must exist in the inherited plushies array, so it needs at least
/// 20 prefabs because level 11 reads index 19. Within each switch the case number is the prefab
/// index and is also passed as the type argument to locationGenerator.
/// </summary>
public class CarnivalModePlushyGenerator : UFOCatcherPlushyGenerator {

	/// <summary>
	/// Used by levels 4, 5, 7, 9 and 10 and by the later catch events; it is dereferenced with no
	/// null check, so it must be assigned before any of those run.
	/// </summary>
	public CarnivalModeFerrisWheelGenerator wheelGenerator;
	/// <summary>
	/// Used by levels 2, 3, 5, 7, 9 and 11 to add balloons after the plushies are placed.
	/// </summary>
	public CarnivalModeBalloonGenerator balloonGenerator;
	/// <summary>
	/// Used by levels 6, 8, 10 and 11; makeCarousel is always called before the plushies are placed
	/// and start after.
	/// </summary>
	public CarnivalModeCarouselGenerator carouselGenerator;

	/// <summary>
	/// Seat occupancy for the first wheel, filled in the order left, top, right, bottom by
	/// ferrisWheel1Setup. Nothing in this class clears these flags, so only the first four
	/// ferrisWheel1Setup calls on this instance take seats.
	/// </summary>
	bool isWheel1Seat1Taken;
	bool isWheel1Seat2Taken;
	bool isWheel1Seat3Taken;
	bool isWheel1Seat4Taken;

	/// <summary>
	/// Same four seats for the second wheel, filled only by ferrisWheel2Setup and likewise never
	/// cleared here.
	/// </summary>
	bool isWheel2Seat1Taken;
	bool isWheel2Seat2Taken;
	bool isWheel2Seat3Taken;
	bool isWheel2Seat4Taken;

	/// <summary>
	/// Adds nothing beyond the base constructor.
	/// </summary>
	public CarnivalModePlushyGenerator() : base()
	{
	}

	/// <summary>
	/// Places five plushies drawn from prefabs 0 to 3, all at the ground height -3.1, with no rides
	/// or balloons.
	/// </summary>
	public override void generatePlushiesLevel1() {
		for (int i = 0; i < 5; i++) {
			// The integer form of Random.Range excludes its upper bound, so num is 0 to 3 and
			// every draw hits a case; duplicates are allowed.
			int num = Random.Range (0, 4);
			switch (num) {
			case 0:
				// Only x varies: prefab 0 passes width 2.475 and the others 2.3125, though the
				// width only affects slot 1 of locationGenerator.
				start = new Vector3 (locationGenerator (2.475f, 0), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3 (locationGenerator (2.3125f, 1), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3 (locationGenerator (2.3125f, 2), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3 (locationGenerator (2.3125f, 3), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			}
		}
	}

	/// <summary>
	/// Reuses the level 1 layout unchanged and only adds three balloons.
	/// </summary>
	public override void generatePlushiesLevel2() {
		generatePlushiesLevel1 ();
		balloonGenerator.generateBalloons (3);
	}

	/// <summary>
	/// Seven plushies from prefabs 0 to 6; prefabs 4 to 6 spawn higher (-2.1 and -2.2) than the
	/// first four (-3.1).
	/// </summary>
	public override void generatePlushiesLevel3() {
		for (int i = 0; i < 7; i++) {
			int num = Random.Range (0, 7);
			switch (num) {
			case 0:
				start = new Vector3 (locationGenerator (2.475f, 0), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3 (locationGenerator (2.3125f, 1), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));   
				break;
			case 2:
				start = new Vector3 (locationGenerator (2.3125f, 2), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));   
				break;
			case 3:
				start = new Vector3 (locationGenerator (2.3125f, 3), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));   
				break;
			case 4:
				start = new Vector3 (locationGenerator (2.6875f, 4), -2.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));   
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));   
				break;
			}
		}
		balloonGenerator.generateBalloons (4);

		balloonGenerator.generateIntervalBalloons (2, 10.0f);

		// For level 3 the coroutine waits 0.7 s, shows message 1 and triggers a single jumble.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Every plushy here goes through ferrisWheel1Setup with outside set to true. The first four
	/// calls since the object was created fill the wheel's seats, and later ones go to one of the
	/// four outermost ground slots at y -2. The prefab only changes the width passed in.
	/// </summary>
	public override void generatePlushiesLevel4() {

		// The same x, 6.093, is passed to every ferrisWheel1Setup call below, since seat positions
		// are computed as offsets from that value.
		wheelGenerator.make1Wheel (6.093f);

		for (int i = 0; i < 7; i++) {
			int num = Random.Range (0, 7);
			switch (num) {
			case 0:
				ferrisWheel1Setup (6.093f, 2.475f, true);
				myPlushies.Add((GameObject)Instantiate (plushies [0], start, transform.rotation));   
				break;
			case 1:
				ferrisWheel1Setup (6.093f, 2.3125f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));   
				break;
			case 2:
				ferrisWheel1Setup (6.093f, 2.3125f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));   
				break;
			case 3:
				ferrisWheel1Setup (6.093f, 2.3125f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));   
				break;
			case 4:
				ferrisWheel1Setup (6.093f, 2.6875f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				ferrisWheel1Setup (6.093f, 2.75f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));  
				break;
			case 6:
				ferrisWheel1Setup (6.093f, 2.75f, true);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));  
				break;
			}
		}
		wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_LOW_CW);
	}

	/// <summary>
	/// A wheel is built, but none of the eight plushies uses its seats; all are placed by
	/// locationGenerator at heights chosen per prefab, for prefab indices 0 to 8.
	/// </summary>
	public override void generatePlushiesLevel5() {

		wheelGenerator.make1Wheel (6.093f);

		for (int i = 0; i < 8; i++) {
			int num = Random.Range (0, 9);
			switch (num) {
			case 0:
				start = new Vector3 (locationGenerator (2.475f, 0), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));   
				break;
			case 1:
				start = new Vector3 (locationGenerator (2.3125f, 1), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));   
				break;
			case 2:
				start = new Vector3 (locationGenerator (2.3125f, 2), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));   
				break;
			case 3:
				start = new Vector3 (locationGenerator (2.3125f, 3), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));   
				break;
			case 4:
				start = new Vector3 (locationGenerator (2.6875f, 4), -2.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));  
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));   
				break;
			case 7:
				// Prefabs 7 and 8 first appear at this level and both spawn at -2.8.
				start = new Vector3 (locationGenerator (2.5f, 7), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.875f, 8), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			}
		}
		balloonGenerator.generateIntervalBalloons (3, 10.0f);
		wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_LOW_CW);

		// For level 5 this shows message 1 with a single jumble; later, at three plushies left,
		// messageJumbler2 also reverses the wheel.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Eight plushies from prefabs 0 to 9 around a carousel. Even iterations raise the plushy to y
	/// 1 and odd ones leave it at -2.2, whatever the prefab.
	/// </summary>
	public override void generatePlushiesLevel6() {
		carouselGenerator.makeCarousel (3);

		for (int i = 0; i < 8; i++) {
			float yPos = -2.2f;
			// With i running 0 to 7, iterations 0, 2, 4 and 6 are raised, so exactly four plushies
			// are at y 1 and four at -2.2.
			if (i % 2 == 0) {
				yPos = 1f;
			}
			int num = Random.Range (0, 10);
			switch (num) {
			case 0:
				start = new Vector3 (locationGenerator (2.475f, 0), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));   
				break;
			case 1:
				start = new Vector3 (locationGenerator (2.3125f, 1), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));   
				break;
			case 2:
				start = new Vector3 (locationGenerator (2.3125f, 2), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));   
				break;
			case 3:
				start = new Vector3 (locationGenerator (2.3125f, 3), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));   
				break;
			case 4:
				start = new Vector3 (locationGenerator (2.6875f, 4), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));   
				break;
			case 7:
				start = new Vector3 (locationGenerator (2.5f, 7), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.875f, 8), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3 (locationGenerator (2.475f, 9), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			}
		}
		// No jumble coroutine is started here; level 6's only jumble comes from messageJumbler2
		// when three plushies remain.
		carouselGenerator.start ();

	}

	/// <summary>
	/// Two wheels at x 1.7 and 10.486. The first loop sends five plushies to wheel 1 with outside
	/// false. If all four seats are free, four are seated and the fifth lands on a
	/// locationGenerator slot at y -2. The second loop seats four on wheel 2.
	/// </summary>
	public override void generatePlushiesLevel7() {
		wheelGenerator.make2Wheels (1.7f, 10.486f);

		for (int i = 0; i < 5; i++) {
			int num = Random.Range (0, 12);
			switch (num) {
			case 0:
				// Passing false means a plushy that finds wheel 1 full goes to any
				// locationGenerator slot rather than only the four outer ones.
				ferrisWheel1Setup (1.7f, 2.475f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));   
				break;
			case 1:
				ferrisWheel1Setup (1.7f, 2.3125f, false);
				myPlushies.Add((GameObject)Instantiate (plushies [1], start, transform.rotation));   
				break;
			case 2:
				ferrisWheel1Setup (1.7f, 2.3125f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));   
				break;
			case 3:
				ferrisWheel1Setup (1.7f, 2.3125f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));   
				break;
			case 4:
				ferrisWheel1Setup (1.7f, 2.6875f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				ferrisWheel1Setup (1.7f, 2.75f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				ferrisWheel1Setup (1.7f, 2.75f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				ferrisWheel1Setup (1.7f, 2.5f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				ferrisWheel1Setup (1.7f, 2.875f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				ferrisWheel1Setup (1.7f, 2.475f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				ferrisWheel1Setup (1.7f, 2.715f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				ferrisWheel1Setup (1.7f, 2.4375f, false);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			}
		}
		// Starting at 5 gives four iterations, the number of seats on wheel 2, so while those
		// seats are free every plushy here is seated.
		for (int i = 5; i < 9; i++) {
			int num = Random.Range (0, 12);
			switch (num) {
			case 0:
				ferrisWheel2Setup (10.486f, 2.45f);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				ferrisWheel2Setup (10.486f, 2.3125f);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));  
				break;
			case 2:
				ferrisWheel2Setup (10.486f, 2.3125f);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));  
				break;
			case 3:
				ferrisWheel2Setup (10.486f, 2.3125f);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation)); 
				break;
			case 4:
				ferrisWheel2Setup (10.486f, 2.6875f);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				ferrisWheel2Setup (10.486f, 2.75f);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				ferrisWheel2Setup (10.486f, 2.75f);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				ferrisWheel2Setup (10.486f, 2.5f);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				ferrisWheel2Setup (10.486f, 2.875f);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				ferrisWheel2Setup (10.486f, 2.475f);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				ferrisWheel2Setup (10.486f, 2.715f);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				ferrisWheel2Setup (10.486f, 2.475f);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			}
		}
		// The two wheels start turning in opposite directions at the same medium speed;
		// messageJumbler2 changes both later in this level.
		wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CW);
		wheelGenerator.startWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);

		balloonGenerator.generateBalloons (5);
		balloonGenerator.generateIntervalBalloons (3, 15.0f);

		// For level 7 this shows message 3 with a blind jumble.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Nine plushies from prefabs 4 to 13 around a four-unit carousel. The even/odd rule raises
	/// iterations 0, 2, 4, 6 and 8, so five sit at y 1 and four at -2.2.
	/// </summary>
	public override void generatePlushiesLevel8() {
		carouselGenerator.makeCarousel (4);

		for (int i = 0; i < 9; i++) {
			float yPos = -2.2f;
			if (i % 2 == 0) {
				yPos = 1f;
			}
			// The lower bound of 4 skips prefabs 0 to 3 entirely, which is why their cases are
			// absent here.
			int num = Random.Range (4, 14);
			switch (num) {
			case 4:
				start = new Vector3 (locationGenerator (2.6875f, 4), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));   
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));   
				break;
			case 7:
				start = new Vector3 (locationGenerator (2.5f, 7), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.875f, 8), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3 (locationGenerator (2.475f, 9), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3 (locationGenerator (2.715f, 10), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3 (locationGenerator (2.475f, 11), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				start = new Vector3 (locationGenerator (2.145f, 12), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3 (locationGenerator (2.355f, 13), yPos, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			}
		}
		carouselGenerator.start ();

		// For level 8 this shows message 2 and double-jumbles both jumblers.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Two wheels are built, but all nine plushies, drawn from prefabs 7 to 18, are placed on the
	/// ground by locationGenerator; the wheel seats stay unused.
	/// </summary>
	public override void generatePlushiesLevel9() {
		wheelGenerator.make2Wheels (1.7f, 10.486f);

		for (int i = 0; i < 9; i++) {
			int num = Random.Range (7, 19);
			switch (num) {
			case 7:
				start = new Vector3 (locationGenerator (2.5f, 7), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.875f, 8), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3 (locationGenerator (2.475f, 9), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3 (locationGenerator (2.715f, 10), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3 (locationGenerator (2.475f, 11), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				// Prefabs 12 to 14 use the lowest heights (-3.6 and -4); these heights are
				// repeated unchanged in levels 10 and 11.
				start = new Vector3 (locationGenerator (2.145f, 12), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3 (locationGenerator (2.355f, 13), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			case 14:
				start = new Vector3 (locationGenerator (1.925f, 14), -4f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [14], start, transform.rotation));
				break;
			case 15:
				start = new Vector3 (locationGenerator (2.315f, 15), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [15], start, transform.rotation));
				break;
			case 16:
				start = new Vector3 (locationGenerator (2.445f, 16), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3 (locationGenerator (2.625f, 17), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3 (locationGenerator (2.715f, 18), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			}
		}
		wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_LOW_CW);
		wheelGenerator.startWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CW);

		balloonGenerator.generateBalloons (4);
		balloonGenerator.generateIntervalBalloons (3, 10.0f);

		// For level 9 this shows message 1 with a single jumble; messageJumbler2 then changes the
		// wheel speeds at nearly every catch.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Combines a carousel and one wheel, but all ten plushies come from prefabs 12 to 18 and go on
	/// the ground via locationGenerator.
	/// </summary>
	public override void generatePlushiesLevel10() {
		carouselGenerator.makeCarousel (3);
		wheelGenerator.make1Wheel (6.093f);

		for (int i = 0; i < 10; i++) {
			int num = Random.Range (12, 19);
			switch (num) {
			case 12:
				start = new Vector3 (locationGenerator (2.145f, 12), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3 (locationGenerator (2.355f, 13), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			case 14:
				start = new Vector3 (locationGenerator (1.925f, 14), -4f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [14], start, transform.rotation));
				break;
			case 15:
				start = new Vector3 (locationGenerator (2.315f, 15), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [15], start, transform.rotation));
				break;
			case 16:
				start = new Vector3 (locationGenerator (2.445f, 16), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3 (locationGenerator (2.625f, 17), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3 (locationGenerator (2.715f, 18), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			}
		}
		carouselGenerator.start ();
		// The wheel starts counter-clockwise; messageJumbler2 later sets it clockwise at five left
		// and back to counter-clockwise at three left.
		wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);

		// For level 10 this shows message 3 with a blind jumble.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Eleven plushies around a five-unit carousel, exactly one of which is prefab 19 raised to y
	/// 1; the other ten come from prefabs 0 to 18 with their usual heights.
	/// </summary>
	public override void generatePlushiesLevel11() {
		carouselGenerator.makeCarousel (5);

		// The range 0 to 10 matches the loop's indices one for one, so exactly one iteration is
		// the special one. For example, a draw of 4 makes the fifth plushy prefab 19.
		int specialPlushyNum = Random.Range (0, 11);
		int actualNum = 0;

		for (int i = 0; i < 11; i++) {
			// Exactly one plushy (number 19) is reserved for the carousel
			if (i != specialPlushyNum) {
				// Each draw is 19 with probability one in twenty, so the redraw almost always ends
				// after one or two tries.
				do {	// Assures that the generated plushy isn't the one on the carousel
					actualNum = Random.Range (0, 20);
				} while (actualNum == 19);
			} else {	// Generate the carousel plushy
				actualNum = 19;
			}

			// Sets the plushies now
			switch (actualNum) {
			case 0:
				start = new Vector3 (locationGenerator (2.475f, 0), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3 (locationGenerator (2.3125f, 1), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3 (locationGenerator (2.3125f, 2), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3 (locationGenerator (2.3125f, 3), -3.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			case 4:
				start = new Vector3 (locationGenerator (2.6875f, 4), -2.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), -2.2f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				start = new Vector3 (locationGenerator (2.5f, 7), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.875f, 8), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3 (locationGenerator (2.475f, 9), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3 (locationGenerator (2.715f, 10), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3 (locationGenerator (2.475f, 11), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				start = new Vector3 (locationGenerator (2.145f, 12), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3 (locationGenerator (2.355f, 13), -3.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			case 14:
				start = new Vector3 (locationGenerator (1.925f, 14), -4f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [14], start, transform.rotation));
				break;
			case 15:
				start = new Vector3 (locationGenerator (2.315f, 15), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [15], start, transform.rotation));
				break;
			case 16:
				start = new Vector3 (locationGenerator (2.445f, 16), -2.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3 (locationGenerator (2.625f, 17), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3 (locationGenerator (2.715f, 18), -2.5f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			case 19:	// Extra plushy, generate for the Carousel
				// y 1 is the same raised height that levels 6 and 8 give their even-numbered
				// plushies.
				start = new Vector3 (locationGenerator (2.525f, 19), 1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [19], start, transform.rotation));
				break;
			}
		}
		carouselGenerator.start ();
		balloonGenerator.generateBalloons (4);
		balloonGenerator.generateIntervalBalloons (3, 10.0f);

		// For level 11 this shows message 4 and double-blind-jumbles both jumblers.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	// This is to make the blocker layout optimal not completely overlapping on the other box
	private void ferrisWheel1Setup(float wheelPosition, float width, bool outside) {
		// Returns nothing; it writes the spawn point into start, and the caller instantiates right
		// after. With wheelPosition 6.093 the seats are (3.293, 1), (6.093, 2.9), (8.893, 1) and
		// (6.093, -2), taken in that order. Once all four are taken, outside decides the fallback.
		// False uses any locationGenerator slot. True uses one of slots 0 to 3 at y -2.
		if(!isWheel1Seat1Taken) {
			start = new Vector3 (wheelPosition - 2.8f, 1, 0);
			isWheel1Seat1Taken = true;
		} else if(!isWheel1Seat2Taken) {
			start = new Vector3 (wheelPosition, 2.9f, 0);
			isWheel1Seat2Taken = true;
		} else if(!isWheel1Seat3Taken) {
			start = new Vector3 (wheelPosition + 2.8f, 1, 0);
			isWheel1Seat3Taken = true;
		} else if(!isWheel1Seat4Taken) {
			start = new Vector3 (wheelPosition, -2, 0);
			isWheel1Seat4Taken = true;
		} else if (!outside) {
			// The type argument 0 has no effect, because this class's locationGenerator never
			// reads it.
			start = new Vector3 (locationGenerator (width, 0), -2, 0);
		} else {
			// Keeps only the two edge slots and the two next-inner ones; the loop ends only when
			// generateLocationNum returns a value below 4.
			do {
				locationNum = generateLocationNum ();
			} while (locationNum >= 4);
			if (locationNum == 0) {
				// The jitter is 0.375 to 0.5625, slightly narrower than locationGenerator's 0.4 to
				// 0.5625, so x falls between -2.765625 and -2.578125.
				start = new Vector3 (-3.140625f + Random.Range (0.4f * 0.9375f, 0.6f * 0.9375f), -2, 0);
			} else if (locationNum == 1) {
				// Subtracting width keeps the plushy clear of the right edge by its own width. For
				// example, with width 2.3125, x falls between 15.015625 and 15.203125.
				start = new Vector3 (17.890625f - width - Random.Range (0.4f * 0.9375f, 0.6f * 0.9375f), -2, 0);
			} else if (locationNum == 2) {
				// Slots 2 and 3 use the same ranges as locationGenerator's slots 2 and 3.
				start = new Vector3 (-3.140625f + Random.Range (1.875f, 2.625f), -2, 0);
			} else if (locationNum == 3) {
				start = new Vector3 (15.390625f - Random.Range (1.875f, 2.625f), -2, 0);
			}
		}
	}

	// This is to make the blocker layout optimal not completely overlapping on the other box
	private void ferrisWheel2Setup(float wheelPosition, float width) {
		// Same seat order and offsets as wheel 1, using the wheel 2 flags. There is no outside
		// option, so once all four seats are taken every later call uses any locationGenerator
		// slot at y -2.
		if(!isWheel2Seat1Taken) {
			start = new Vector3 (wheelPosition - 2.8f, 1, 0);
			isWheel2Seat1Taken = true;
		} else if(!isWheel2Seat2Taken) {
			start = new Vector3 (wheelPosition, 2.9f, 0);
			isWheel2Seat2Taken = true;
		} else if (!isWheel2Seat3Taken) {
			start = new Vector3 (wheelPosition + 2.8f, 1, 0);
			isWheel2Seat3Taken = true;
		} else if(!isWheel2Seat4Taken) {
			start = new Vector3 (wheelPosition, -2, 0);
			isWheel2Seat4Taken = true;
		} else {
			start = new Vector3 (locationGenerator(width, 0), -2, 0);
		}
	}

	// This is to make the blocker layout optimal not completely overlapping on the other box
	public override float locationGenerator (float width, int type)
	{
		// Returns only an x coordinate; type is ignored and width matters only for slot 1. The
		// slots mirror each other in pairs. Slots 0 and 1 hug the left edge -3.140625 and the
		// right edge 17.890625, and slots 2 to 7 step inward by 2.5 from -3.140625 on the left and
		// 15.390625 on the right.
		locationNum = generateLocationNum ();
		if (locationNum == 0) {
			return -3.140625f + Random.Range (0.4f, 0.5625f);
		} else if (locationNum == 1) {
			// For example, with width 2.475 the result lies between 14.853125 and 15.015625.
			return 17.890625f - width - Random.Range (0.4f, 0.5625f);
		} else if (locationNum == 2) {
			// x falls between -1.265625 and -0.515625.
			return -3.140625f + Random.Range (1.875f, 2.625f);
		} else if (locationNum == 3) {
			// Mirrors slot 2 from the right and gives x between 12.765625 and 13.515625.
			return 15.390625f - Random.Range (1.875f, 2.625f);
		} else if (locationNum == 4) {
			return -0.640625f + Random.Range (1.875f, 2.625f);
		} else if (locationNum == 5) {
			return 12.890625f - Random.Range (1.875f, 2.625f);
		} else if (locationNum == 6) {
			return 1.859375f + Random.Range (1.875f, 2.625f);
		} else if (locationNum == 7) {
			return 10.390625f - Random.Range (1.875f, 2.625f);
		} else return 5.921875f + (Random.Range (0.625f, 1.25f));
	}

	/// <summary>
	/// Each handled level follows one pattern: wait 0.7 s, show a message, trigger the jumble, wait
	/// 1.5 s, then hide the message. Within this class, message 1 goes with a single jumble, 2 with
	/// a double, 3 with a blind and 4 with a double blind. Levels not listed here make the
	/// coroutine end at once with no effect.
	/// </summary>
	private IEnumerator messageJumblerEnumerator1() {
		if (level == 3 || level == 5 || level == 9) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show (1);
			jumbler1Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			// The message is hidden by disabling its renderer, leaving the object in place for the
			// next show call.
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 7 || level == 10) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show (3);
			jumbler1Ref.blindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 8) {
			yield return new WaitForSeconds (0.7f);
			messageRef.show (2);
			jumbler1Ref.doubleJumble();
			jumbler2Ref.doubleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 11) {
			yield return new WaitForSeconds (0.7f);
			messageRef.show (4);
			jumbler1Ref.doubleBlindJumble();
			jumbler2Ref.doubleBlindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Runs the catch reaction as a coroutine so its waits don't hold up the caller.
	/// </summary>
	public override void messageJumbler2() {
		StartCoroutine (messageJumblerEnumerator2 ());
	}

	/// <summary>
	/// plushiesToCatch is read once per branch before any wait, so a change during the waits
	/// doesn't alter which branch runs. At 0 left, the message is hidden at once and the jumblers
	/// are stopped: jumbler 1 alone for levels 1 to 5, both from level 6 on. No new plushy is
	/// chosen in that case. Other counts either trigger a level event or just hide the message
	/// after 0.7 s and call choosePlushy.
	/// </summary>
	private IEnumerator messageJumblerEnumerator2() {
		if (level == 1 || level == 3) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 2) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else if (catchRef.plushiesToCatch == 1) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (1);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.singleJumble ();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 4) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else if (catchRef.plushiesToCatch == 2) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (1);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.singleJumble ();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 5) {
			if (catchRef.plushiesToCatch == 0) {	// stop
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else if (catchRef.plushiesToCatch == 3) {	// blind single jumble
				yield return new WaitForSeconds (0.7f);
				messageRef.show (3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				// Level 5 starts the wheel at low clockwise; this reverses it to medium
				// counter-clockwise after the jumble message has been up for 1.5 s.
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 6) {
			if (catchRef.plushiesToCatch == 0) {	// run out
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 3) {	// double jumble
				yield return new WaitForSeconds (0.7f);
				messageRef.show (2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 7) {
			if (catchRef.plushiesToCatch == 0) {	// stop
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 4) {	// start all, double jumble
				yield return new WaitForSeconds (0.7f);
				messageRef.show (2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				// Level 7 starts with both wheels at medium speed in opposite directions; this
				// reverses both and raises wheel 2 to high.
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else if (catchRef.plushiesToCatch == 2) {	// wheels switch speeds
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				// Two plushies left: wheel 1 goes to high clockwise and wheel 2 back to medium
				// counter-clockwise, with no message.
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 8) {
			if (catchRef.plushiesToCatch == 0) {	// stop
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 2) {	// blind jumble
				// With two left on level 8, the double-blind jumble runs on top of the double
				// jumble from the level's opening coroutine.
				yield return new WaitForSeconds (0.7f);
				messageRef.show (4);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleBlindJumble();
				jumbler2Ref.doubleBlindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 9) {
			if (catchRef.plushiesToCatch == 0) {	// stop
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 6) {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_LOW_CCW);
			} else if (catchRef.plushiesToCatch == 5) {	// double jumble
				yield return new WaitForSeconds (0.7f);
				messageRef.show (2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
				messageRef.GetComponent<Renderer>().enabled = false;
			} else if (catchRef.plushiesToCatch == 4) {	// all opposite high speed
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CCW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CCW);
			} else if (catchRef.plushiesToCatch == 3) {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_MED_CCW);
			} else if (catchRef.plushiesToCatch == 2) {	// opposite direction, high low
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_LOW_CCW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
			} else if (catchRef.plushiesToCatch == 1) {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				wheelGenerator.rotateWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CCW);
				wheelGenerator.rotateWheel2 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CCW);
			}
		}
		else if (level == 10) {
			if (catchRef.plushiesToCatch == 0) {	// stop
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 5) {	// set ferris to high forward
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				// This calls startWheel1 rather than rotateWheel1 to move the already-running
				// wheel to high clockwise.
				wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CW);
			} else if (catchRef.plushiesToCatch == 3) {	// double jumble, accelerate carousel
				yield return new WaitForSeconds (0.7f);
				messageRef.show (2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				// The carousel speeds up at once, while the wheel only reverses after the 1.5 s
				// wait.
				carouselGenerator.setSpeed (CarnivalModeCarousel.CAROUSEL_HIGH_SPEED);
				yield return new WaitForSeconds(1.5f);
				wheelGenerator.startWheel1 (CarnivalModeFerrisWheel.FERRIS_WHEEL_SPEED_HIGH_CCW);
				messageRef.GetComponent<Renderer> ().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 11) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 1) {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
				carouselGenerator.setSpeed (CarnivalModeCarousel.CAROUSEL_HIGH_SPEED);
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
	}

}

/*
 * Spawns the space-mode claw machine's plushies level by level, sets how strongly gravity pulls on
 * loose objects, and times the on-screen messages and jumbler calls as plushies are caught. Each
 * generatePlushiesLevelN override creates a fixed number of randomly chosen prefabs from the
 * inherited plushies array, adds them to the shared myPlushies list, and may place barriers, set
 * gravity and start messageJumblerEnumerator1. Start must run before any gravity method, because
 * those methods read the barrier, coin generator, power-up and gravity-message references it looks
 * up. messageJumbler2 later reads the inherited level and catchRef.plushiesToCatch to decide, at
 * fixed remaining counts, when to change gravity or the jumble mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Subclass of the standard plushy generator. It overrides each level's spawn routine, the
/// x-position picker and the second message routine, and adds gravity switching across plushies,
/// coins and power-ups.
/// </summary>
public class SpaceModePlushyGenerator : UFOCatcherPlushyGenerator {

	/// <summary>
	/// Shows which gravity mode is active. Every setGravityTo* method updates it before changing
	/// any rigidbody.
	/// </summary>
	private SpaceModeGravityMessage gravityMessageRef;
	/// <summary>
	/// Switched on and off by levels 4, 5 and 10, and by the level 4 and 5 branches of
	/// messageJumbler2.
	/// </summary>
	private SpaceModeBottomBarrier bottomBarrierRef;
	/// <summary>
	/// Set to EARTH_GRAVITY_MODE when level 10 is generated and to MOON_GRAVITY_MODE at the level 4
	/// and 5 checkpoints.
	/// </summary>
	private SpaceModeTopBarrier topBarrierRef;
    /// <summary>
    /// Its coins list is walked by every gravity method, so free coins change gravity together with
    /// the plushies.
    /// </summary>
    private UFOCatcherCreditCoinGenerator coinGenRef;
    /// <summary>
    /// Its powerUpsList is walked by every gravity method, the same way as the coins.
    /// </summary>
    private PowerUpsMenu powerUpsMenuRef;

	/// <summary>
	/// Calls base.Start first, then caches five scene references by name. GameObject.Find returns
	/// null when no active object has that name or path, and the chained GetComponent call would
	/// then throw, so these objects must exist when the scene starts.
	/// </summary>
	public override void Start() {
		base.Start();
		GameObject gravityMessageGameObject = GameObject.Find("GravityMessage");
		gravityMessageRef = gravityMessageGameObject.GetComponent<SpaceModeGravityMessage>();
		// A slash path such as "ClawMachine/BottomBarrier" makes Find look for a child named
		// BottomBarrier under ClawMachine, not for an object whose name contains a slash.
		GameObject bottomBarrier = GameObject.Find("ClawMachine/BottomBarrier");
		bottomBarrierRef = bottomBarrier.GetComponent<SpaceModeBottomBarrier>();
		GameObject topBarrier = GameObject.Find("ClawMachine/TopBarrier");
		topBarrierRef = topBarrier.GetComponent<SpaceModeTopBarrier>();
        GameObject coinGenObj = GameObject.Find("CreditCoinGenerator");
        coinGenRef = coinGenObj.GetComponent<UFOCatcherCreditCoinGenerator>();
        GameObject powerUpMenuObj = GameObject.Find("PowerUps");
        powerUpsMenuRef = powerUpMenuObj.GetComponent<PowerUpsMenu>();
    }

	/// <summary>
	/// Spawns five plushies chosen from prefabs 0 to 3 and leaves gravity unchanged. Each case
	/// passes its prefab's width to locationGenerator and uses a fixed y, which is -2.5 for prefab
	/// 3 and -3.1 for the others.
	/// </summary>
	public override void generatePlushiesLevel1() {
		for (int i = 0; i < 5; i++) {
			// The integer Random.Range excludes its upper bound, so num is 0 to 3. Every value has
			// a case, which means each pass spawns exactly one plushy.
			int num = Random.Range(0, 4);
			switch (num) {
				case 0:
					// start is an inherited field that each spawn overwrites. Only its value at
					// the Instantiate call matters.
					start = new Vector3(locationGenerator(2.43f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
			}
		}
	}

	/// <summary>
	/// Same prefab pool as level 1, but each y is drawn at random from -3.7 to 1, so plushies can
	/// start anywhere in the air. Gravity is then set to zero so they stay where they are placed.
	/// </summary>
	public override void generatePlushiesLevel2() {
		for (int i = 0; i < 5; i++) {
			int num = Random.Range(0, 4);
			switch (num) {
				case 0:
					// Random.Range(-3.7f, 1) uses the float overload because one argument is a
					// float, and both ends of the range can be returned.
					start = new Vector3(locationGenerator(2.43f, 0), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
			}
		}
		// Runs after the loop so the new plushies are already in myPlushies. Only those with
		// STATE_FREE get the zero gravity scale.
		setGravityToZero();
	}

	/// <summary>
	/// Seven plushies from prefabs 0 to 6, placed at random heights, with zero gravity. Prefabs 3
	/// to 6 use narrower y ranges, with upper limits of 1 or 0.
	/// </summary>
	public override void generatePlushiesLevel3() {
		for (int i = 0; i < 7; i++) {
			// The exclusive bound gives 0 to 6, which every case covers, so the plushies array
			// needs at least seven entries.
			int num = Random.Range(0, 7);
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.43f, 0), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), Random.Range(-3.7f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), Random.Range(-3f, 1), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), Random.Range(-3f, 0), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), Random.Range(-3f, 0), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), Random.Range(-3f, 0), 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
			}
		}
		// Level 3 begins weightless. messageJumbler2 switches it to Earth gravity once three
		// plushies remain to be caught.
		setGravityToZero();
	}

	/// <summary>
	/// Seven plushies from prefabs 0 to 6, each at a fixed resting height, under moon gravity. The
	/// first message coroutine then runs its single jumble for level 4.
	/// </summary>
	public override void generatePlushiesLevel4() {
		for (int i = 0; i < 7; i++) {
			int num = Random.Range(0, 7);
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.43f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
			}
		}
		// Applied after every spawn, so all new free plushies get scale 0.16534.
		setGravityToMoon();
		// StartCoroutine returns at once. The coroutine's waits do not delay the end of this
		// method.
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Eight plushies from prefabs 0 to 8 with fixed heights. It adds the first static barrier near
	/// the middle, leaves gravity unchanged and starts the level 5 single jumble.
	/// </summary>
	public override void generatePlushiesLevel5() {
		for (int i = 0; i < 8; i++) {
			// 0 to 8, so plushies needs at least nine entries.
			int num = Random.Range(0, 9);
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.43f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
				case 7:
					start = new Vector3(locationGenerator(2.65f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.375f, 8), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
			}
		}
		// The barrier is not added to myPlushies, so gravity changes never reach it.
		Instantiate(staticBarriers[0], new Vector3(6.093f, 1.5f, 0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Eight plushies from prefabs 0 to 9, a static barrier near each side, and moon gravity. The
	/// opening coroutine starts a blind jumble for level 6.
	/// </summary>
	public override void generatePlushiesLevel6() {
		for (int i = 0; i < 8; i++) {
			// 0 to 9, so prefab 9 can appear from this level on.
			int num = Random.Range(0, 10);
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.43f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
				case 7:
					start = new Vector3(locationGenerator(2.65f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.375f, 8), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
				case 9:
					start = new Vector3(locationGenerator(3.45f, 9), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
					break;
			}
		}
		// staticBarriers[1] goes on the left at x 1.046875 and staticBarriers[0] on the right at x
		// 11.14063. Level 8 swaps these two sides.
		Instantiate(staticBarriers[1], new Vector3(1.046875f,1.0f,0), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(11.140630f,1.0f,0), transform.rotation);
		setGravityToMoon();
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Nine plushies from prefabs 0 to 11, one static barrier in the middle and one moving barrier
	/// at a random x. Gravity is left as it is, and the opening coroutine runs the level 7 blind
	/// jumble.
	/// </summary>
	public override void generatePlushiesLevel7() {
		for (int i = 0; i < 9; i++) {
			// 0 to 11, so plushies needs at least twelve entries.
			int num = Random.Range(0, 12);
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.43f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.43f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(3.5f, 3), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
				case 7:
					start = new Vector3(locationGenerator(2.65f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.375f, 8), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
				case 9:
					start = new Vector3(locationGenerator(3.45f, 9), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
					break;
				case 10:
					start = new Vector3(locationGenerator(2.36f, 10), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
					break;
				case 11:
					start = new Vector3(locationGenerator(2.35f, 11), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
					break;
			}
		}
		Instantiate(staticBarriers[1],new Vector3(6.093f,1.5f,0),transform.rotation);
		// Both arguments are ints, so the integer overload is used and x is a whole number from -2
		// to 14.
		Instantiate(movingBarriers[0], new Vector3(Random.Range(-2,15),1.0f,0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Nine plushies from prefabs 4 to 13, so prefabs 0 to 3 never appear. It places static
	/// barriers on both sides and two moving barriers at independent random x values.
	/// </summary>
	public override void generatePlushiesLevel8() {
		for (int i = 0; i < 9; i++) {
			// Random.Range(4, 14) gives 4 to 13. Each value matches a case, so no pass is skipped.
			int num = Random.Range(4, 14);
			switch (num) {
				case 4:
					start = new Vector3(locationGenerator(2.565f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.66f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.66f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
				case 7:
					start = new Vector3(locationGenerator(2.65f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.375f, 8), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
				case 9:
					start = new Vector3(locationGenerator(3.45f, 9), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
					break;
				case 10:
					start = new Vector3(locationGenerator(2.36f, 10), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
					break;
				case 11:
					start = new Vector3(locationGenerator(2.35f, 11), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
					break;
				case 12:
					start = new Vector3(locationGenerator(3.0f, 12), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
					break;
				case 13:
					start = new Vector3(locationGenerator(3.0f, 13), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
					break;
			}
		}
		// Same positions as level 6, but with the two prefabs on the opposite sides.
		Instantiate(staticBarriers[0], new Vector3(1.046875f,1.0f,0), transform.rotation);
		Instantiate(staticBarriers[1],new Vector3(11.140630f,1.0f,0),transform.rotation);
		// Each moving barrier gets its own integer x from -2 to 14, so the two can overlap.
		Instantiate(movingBarriers[0], new Vector3(Random.Range(-2,15),1.0f,0), transform.rotation);
		Instantiate(movingBarriers[1], new Vector3(Random.Range(-2,15),1.0f,0), transform.rotation);

		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Nine plushies from prefabs 7 to 18, a central static barrier, two randomly placed moving
	/// barriers and moon gravity.
	/// </summary>
	public override void generatePlushiesLevel9() {
		for (int i = 0; i < 9; i++) {
			// 7 to 18, so plushies needs at least nineteen entries here.
			int num = Random.Range(7, 19);
			switch (num) {
				case 7:
					start = new Vector3(locationGenerator(2.65f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.375f, 8), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
				case 9:
					start = new Vector3(locationGenerator(3.45f, 9), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
					break;
				case 10:
					start = new Vector3(locationGenerator(2.36f, 10), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
					break;
				case 11:
					start = new Vector3(locationGenerator(2.35f, 11), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
					break;
				case 12:
					start = new Vector3(locationGenerator(3.0f, 12), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
					break;
				case 13:
					start = new Vector3(locationGenerator(3.0f, 13), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
					break;
				case 14:
					start = new Vector3(locationGenerator(2.3f, 14), -3.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
					break;
				case 15:
					start = new Vector3(locationGenerator(2.3f, 15), -3.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
					break;
				case 16:
					start = new Vector3(locationGenerator(2.7f, 16), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
					break;
				case 17:
					start = new Vector3(locationGenerator(2.55f, 17), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
					break;
				case 18:
					start = new Vector3(locationGenerator(2.55f, 18), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
					break;
			}		
		}
		// Uses the same central spot as levels 5 and 7.
		Instantiate(staticBarriers[1],new Vector3(6.093f,1.5f,0), transform.rotation);
		Instantiate(movingBarriers[0], new Vector3(Random.Range(-2,15),1.0f,0), transform.rotation);
		Instantiate(movingBarriers[1], new Vector3(Random.Range(-2,15),1.0f,0), transform.rotation);
		setGravityToMoon();
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Ten plushies from prefabs 12 to 18 and two moving barriers at fixed x 1 and 13. The top
	/// barrier is put in Earth-gravity mode, and the bottom barrier and its timer are switched on.
	/// No setGravityTo* call is made here.
	/// </summary>
	public override void generatePlushiesLevel10() {
		for (int i = 0; i < 10; i++) {
			// 12 to 18, which is seven possible prefabs for ten spawns, so repeats are certain.
			int num = Random.Range(12, 19);
			switch (num) {
				case 12:
					start = new Vector3(locationGenerator(3.0f, 12), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
					break;
				case 13:
					start = new Vector3(locationGenerator(3.0f, 13), -2.9f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
					break;
				case 14:
					start = new Vector3(locationGenerator(2.3f, 14), -3.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
					break;
				case 15:
					start = new Vector3(locationGenerator(2.3f, 15), -3.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
					break;
				case 16:
					start = new Vector3(locationGenerator(2.7f, 16), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
					break;
				case 17:
					start = new Vector3(locationGenerator(2.55f, 17), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
					break;
				case 18:
					start = new Vector3(locationGenerator(2.55f, 18), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
					break;
			}
		}
		Instantiate(movingBarriers[0], new Vector3(1.0f,1.0f,0), transform.rotation);
		Instantiate(movingBarriers[1], new Vector3(13.0f,1.0f,0), transform.rotation);
		// This is the only level whose spawn routine sets the top barrier mode. Levels 4 and 5 do
		// it later from messageJumbler2.
		topBarrierRef.setMode(SpaceModeTopBarrier.EARTH_GRAVITY_MODE);
		bottomBarrierRef.turnOn();
		bottomBarrierRef.turnOnTimer();
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Five plushies, exactly one of which is prefab 19 at a fixed spot. The other four come from
	/// prefabs 0 to 18, using widths and heights that differ from the earlier levels. It adds three
	/// moving barriers at fixed x and leaves gravity unchanged.
	/// </summary>
	public override void generatePlushiesLevel11() {
		// Picks which of the five passes (0 to 4) spawns prefab 19. For example, 2 makes the third
		// plushy the special one.
		int specialPlushyNum = Random.Range(0,5);
		int num = 0;
		for (int i = 0; i < 5; i++) {
			if (i != specialPlushyNum) {
				// Redraws from 0 to 19 until the result is not 19. The loop ends because 0 to 18
				// are possible outcomes, and it keeps prefab 19 out of every other pass.
				do {
					num = Random.Range(0, 20);
				} while (num == 19);
			} else {
				// Forcing 19 on exactly one pass guarantees one, and only one, instance of
				// plushies[19] per call.
				num = 19;
			}
			switch (num) {
				case 0:
					start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
					break;
				case 1:
					start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
					break;
				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
					break;
				case 3:
					start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
					break;
				case 4:
					start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
					break;
				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
					break;
				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
					break;
				case 7:
					start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
					break;
				case 8:
					start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
					break;
				case 9:
					start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
					break;
				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.6f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
					break;
				case 11:
					start = new Vector3(locationGenerator(2.4375f, 11), -2.6f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
					break;
				case 12:
					start = new Vector3(locationGenerator(2.375f, 12), -3.6f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
					break;
				case 13:
					start = new Vector3(locationGenerator(2.375f, 13), -3.6f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
					break;
				case 14:
					start = new Vector3(locationGenerator(4.0625f, 14), -4f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
					break;
				case 15:
					start = new Vector3(locationGenerator(2.375f, 15), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
					break;
				case 16:
					start = new Vector3(locationGenerator(2.125f, 16), -2.8f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
					break;
				case 17:
					start = new Vector3(locationGenerator(2.59375f, 17), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
					break;
				case 18:
					start = new Vector3(locationGenerator(2.59375f, 18), -2.5f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
					break;
				case 19:
					// Prefab 19 skips locationGenerator and always appears at x 1, y -3.
					start = new Vector3(1f, -3.0f, 0);
					myPlushies.Add((GameObject)Instantiate(plushies[19], start, transform.rotation));
					break;
			}
		}
		// Moving barriers 0, 1 and 2 at x 1, 6 and 13, so movingBarriers needs at least three
		// entries.
		Instantiate(movingBarriers[0], new Vector3(1.0f,1.0f,0), transform.rotation);
		Instantiate(movingBarriers[1], new Vector3(6.0f,1.0f,0), transform.rotation);
		Instantiate(movingBarriers[2], new Vector3(13.0f,1.0f,0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Turns the inherited locationNum into an x coordinate. Values 0 and 1 are slots near the
	/// outer edges, 2 to 7 are pairs mirrored around x 6.125, and any other value gives a slot just
	/// right of centre. Only slot 1 uses width.
	/// </summary>
	public override float locationGenerator(float width, int type) {
		// The result is stored in the inherited locationNum field, which is overwritten on every
		// call.
		locationNum = generateLocationNum();

		// Slot 0 gives x from -2.740625 to -2.578125 (-3.140625 plus 0.4 to 0.5625).
		if(locationNum == 0) 
		{
			return -3.140625f + Random.Range(0.4f, 0.5625f);
		}

		if(locationNum == 1) 
		{
			// Slot 1 measures in from the right edge by the plushy's width. For example, width
			// 2.43 gives 17.890625 - 2.43 - (0.4 to 0.5625), which is 14.898125 to 15.060625.
			return 17.890625f - width - Random.Range(0.4f, 0.5625f);
		}

		// Slots 2 to 7 add or subtract 1.875 to 2.625 from anchors spaced 2.5 apart: -3.140625,
		// -0.640625 and 1.859375 on the left, mirrored by 15.390625, 12.890625 and 10.390625 on
		// the right. Each pair's anchors average 6.125.
		if(locationNum == 2) 
		{
			return -3.140625f + Random.Range(1.875f, 2.625f);
		}

		if(locationNum == 3) 
		{
			return 15.390625f - Random.Range(1.875f, 2.625f);
		}

		if(locationNum == 4) 
		{
			return -0.640625f + Random.Range(1.875f, 2.625f);
		}

		if(locationNum == 5) 
		{
			return 12.890625f - Random.Range(1.875f, 2.625f);
		}

		if(locationNum == 6) 
		{
			return 1.859375f + Random.Range(1.875f, 2.625f);
		}

		if(locationNum == 7) 
		{
			return 10.390625f - Random.Range(1.875f, 2.625f);
		}

		// Reached for any locationNum other than 0 to 7, giving x from 6.546875 to 7.171875.
		return 5.921875f + Random.Range(0.625f, 1.25f);
	}

	/// <summary>
	/// Opening message for a level. After 0.7 s it shows a message index and starts a jumble mode,
	/// then hides the message renderer 1.5 s later. Levels 1, 2 and 3 match no branch and end
	/// without waiting.
	/// </summary>
	private IEnumerator messageJumblerEnumerator1() {
		// level is read once, before the first yield, so changing it later does not redirect a
		// coroutine that is already running.
		if(level == 4 || level == 5 || level == 9 || level == 10) {

			// WaitForSeconds uses scaled time, so a zero Time.timeScale holds the message back.
			yield return new WaitForSeconds(0.7f);
			messageRef.show(1);
			jumbler1Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			// Only the renderer is disabled. The message object stays active, ready for the next
			// show call.
			messageRef.GetComponent<Renderer>().enabled = false;

		} else if(level == 6 || level == 7) {

			yield return new WaitForSeconds(0.7f);
			messageRef.show(3);
			jumbler1Ref.blindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;

		} else if(level == 8) {

			yield return new WaitForSeconds(0.7f);
			messageRef.show(2);
			jumbler1Ref.doubleJumble();
			jumbler2Ref.doubleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;

		} else if(level == 11) {

			yield return new WaitForSeconds(0.7f);
			messageRef.show(1);
			jumbler2Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Starts the per-catch message coroutine. Each call starts a new one, so back-to-back calls
	/// can overlap their waits.
	/// </summary>
	public override void messageJumbler2() {
		StartCoroutine(messageJumblerEnumerator2());
	}
	
	/// <summary>
	/// Chooses a reaction from level and catchRef.plushiesToCatch at the moment it runs. At zero
	/// remaining it hides the message and stops jumblers without waiting. At a checkpoint count it
	/// may change gravity or barriers and then starts a new jumble mode. Otherwise it waits 0.7 s,
	/// hides the message and calls boxPlushyRef.choosePlushy.
	/// </summary>
	private IEnumerator messageJumblerEnumerator2() {

		if(level == 1) {

			// The zero case has no yield, so the jumbler stops in the same frame and choosePlushy
			// is not called.
			if(catchRef.plushiesToCatch == 0) {

				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();

			} else {

				// The 0.7 s delay comes before choosePlushy, so the message can still be seen
				// during it.
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
			
		} else if(level == 2) {
			
			if(catchRef.plushiesToCatch == 0) {

				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();

			} else {
				yield return new WaitForSeconds(0.7f);
				
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
			
		} else if(level == 3) {

				// Checkpoint at three remaining. Gravity goes from zero to Earth immediately, then
				// after 0.7 s the single jumble starts.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();

				} else if(catchRef.plushiesToCatch == 3) {

					// Called before the wait, so free plushies start falling while the message
					// delay runs.
					setGravityToEarth();
	
					yield return new WaitForSeconds(0.7f);
					messageRef.show(1);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.singleJumble();
					yield return new WaitForSeconds(1.5f);
				
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {
					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 4) {


				// Level 4 starts under moon gravity. At three remaining it becomes weightless, and
				// the bottom barrier is turned off once none remain.
				if(catchRef.plushiesToCatch == 0) {

					// Only levels 4 and 5 turn the bottom barrier off here, matching where they
					// turn it on at three remaining.
					bottomBarrierRef.turnOff();
					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();

				} else if(catchRef.plushiesToCatch == 3) {

					// Gravity, top barrier mode and bottom barrier all change before the yield, in
					// the same frame as the catch.
					setGravityToZero();
		
					topBarrierRef.setMode(SpaceModeTopBarrier.MOON_GRAVITY_MODE);
					bottomBarrierRef.turnOn();

					yield return new WaitForSeconds(0.7f);

					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();

				} else {
					
					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 5) {
		
				// Same gravity and barrier steps as level 4 at three remaining, with an added
				// blind jumble and message 3.
				if(catchRef.plushiesToCatch == 0) {

					bottomBarrierRef.turnOff();
					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();

				} else if(catchRef.plushiesToCatch == 3) {

					// Level 5 has not changed gravity before this, so this is its first gravity
					// change.
					setGravityToZero();
		
					topBarrierRef.setMode(SpaceModeTopBarrier.MOON_GRAVITY_MODE);
					bottomBarrierRef.turnOn();
	
					yield return new WaitForSeconds(0.7f);
					messageRef.show(3);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.blindJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {

					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 6) {
	
			
				// Level 6 starts in moon gravity. At two remaining it switches to Earth gravity
				// and both jumblers start double jumbling.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else if(catchRef.plushiesToCatch == 2) {

					// Set before the delay, so plushies start falling before message 2 appears.
					setGravityToEarth();
	
					yield return new WaitForSeconds(0.7f);
					messageRef.show(2);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleJumble();
					jumbler2Ref.doubleJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {

					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 7) {

			
				// Level 7 starts with gravity unchanged. At four remaining it moves to moon
				// gravity and a double jumble on both jumblers.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else if(catchRef.plushiesToCatch == 4) {

					setGravityToMoon();
	
					yield return new WaitForSeconds(0.7f);
					messageRef.show(2);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleJumble();
					jumbler2Ref.doubleJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {

					yield return new WaitForSeconds(0.7f);
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 8) {

	
			
				// Level 8 has two checkpoints and no gravity changes. At two remaining, jumbler 1
				// runs a blind jumble while jumbler 2 stops. At one remaining, both run
				// doubleBlindJumble with message 4.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else if(catchRef.plushiesToCatch == 2) {

					// In this branch the wait comes first, and choosePlushy runs after it, before
					// the jumble mode changes.
					yield return new WaitForSeconds(0.7f);
					
					messageRef.show(3);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.blindJumble();
					jumbler2Ref.stop();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else  if(catchRef.plushiesToCatch == 1) {

					// Last checkpoint before the final catch. If plushiesToCatch goes from 1 to 0,
					// the zero branch stops both jumblers.
					yield return new WaitForSeconds(0.7f);
					
					messageRef.show(4);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleBlindJumble();
					jumbler2Ref.doubleBlindJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {
					
					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 9) {

			
				// Level 9 checkpoints at four remaining (double jumble on both) and two remaining
				// (jumbler 1 stops, jumbler 2 runs a blind jumble). Gravity stays at the moon
				// setting from spawning.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else if(catchRef.plushiesToCatch == 4) {

					yield return new WaitForSeconds(0.7f);
					messageRef.show(2);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleJumble();
					jumbler2Ref.doubleJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else  if(catchRef.plushiesToCatch == 2) {

					// Reverses level 8's two-remaining step: here jumbler 2 runs blind and jumbler
					// 1 stops.
					yield return new WaitForSeconds(0.7f);
					
					messageRef.show(3);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.stop();
					jumbler2Ref.blindJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {
					
					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();
				}
			
		} else if(level == 10) {

		
				// Level 10 has three checkpoints, at 5, 3 and 1 remaining, which step through
				// blind, double and double-blind modes.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else if(catchRef.plushiesToCatch == 5) {

					// jumbler1Ref.stop here turns off the single jumble that the level 10 opening
					// coroutine started on jumbler 1.
					yield return new WaitForSeconds(0.7f);
					messageRef.show(3);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.stop();
					jumbler2Ref.blindJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else  if(catchRef.plushiesToCatch == 3) {

					yield return new WaitForSeconds(0.7f);
					
					messageRef.show(2);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleJumble();
					jumbler2Ref.doubleJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else if(catchRef.plushiesToCatch == 1) {

					yield return new WaitForSeconds(0.7f);
					
					messageRef.show(4);
					boxPlushyRef.choosePlushy();
					jumbler1Ref.doubleBlindJumble();
					jumbler2Ref.doubleBlindJumble();
					yield return new WaitForSeconds(1.5f);
					
					messageRef.GetComponent<Renderer>().enabled = false;

				} else {
					
					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();	
				}
			
		} else if(level == 11) {
		
				// Level 11 has no checkpoints. It stops both jumblers at zero remaining, and every
				// other catch just waits, hides the message and calls choosePlushy.
				if(catchRef.plushiesToCatch == 0) {

					messageRef.GetComponent<Renderer>().enabled = false;
					jumbler1Ref.stop();
					jumbler2Ref.stop();

				} else {

					yield return new WaitForSeconds(0.7f);
					
					messageRef.GetComponent<Renderer>().enabled = false;
					boxPlushyRef.choosePlushy();	
				}
		}
	}

	/// <summary>
	/// Sets gravity scale 0 on every free object in three lists: spawned plushies, coins and
	/// power-ups. Objects in any other state keep their current scale. Each entry must have
	/// UFOCatcherPlushy and Rigidbody2D components, or the GetComponent result is null and the
	/// access throws.
	/// </summary>
	public void setGravityToZero() {
		gravityMessageRef.setGravityMessage(SpaceModeGravityMessage.ZERO_GRAVITY);
		// Barriers are never added to myPlushies, so they are not affected.
		foreach (GameObject plushy in myPlushies) {
			if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
				plushy.GetComponent<Rigidbody2D> ().gravityScale = 0.0f;
			}
		}
        // Coins are checked with the UFOCatcherPlushy state, so a coin without that component
        // fails this loop.
        foreach (GameObject plushy in coinGenRef.coins)
        {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE)
            {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
            }
        }
        // Same STATE_FREE filter applied to power-ups.
        foreach (GameObject plushy in powerUpsMenuRef.powerUpsList) {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
            }
        }
	}

	/// <summary>
	/// Same filter and lists as setGravityToZero, with scale 1, Unity's normal gravity scale.
	/// </summary>
	public void setGravityToEarth() {
		gravityMessageRef.setGravityMessage(SpaceModeGravityMessage.EARTH_GRAVITY);
		foreach (GameObject plushy in myPlushies) {
			if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
				// A scale of 1 applies the full Physics2D gravity to the rigidbody.
				plushy.GetComponent<Rigidbody2D> ().gravityScale = 1.0f;
			}
		}
        foreach (GameObject plushy in coinGenRef.coins)
        {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE)
            {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 1.0f;
            }
        }
        foreach (GameObject plushy in powerUpsMenuRef.powerUpsList) {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 1.0f;
            }
        }
	}

	/// <summary>
	/// Same filter and lists as the other gravity methods, with scale 0.16534.
	/// </summary>
	public void setGravityToMoon() {
		gravityMessageRef.setGravityMessage(SpaceModeGravityMessage.MOON_GRAVITY);
		foreach (GameObject plushy in myPlushies) {
			if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
				// With a gravity scale of 0.16534, a free object falls at about one sixth of the
				// rate it has at scale 1.
				plushy.GetComponent<Rigidbody2D> ().gravityScale = 0.16534f;
			}
		}
        foreach (GameObject plushy in coinGenRef.coins)
        {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE)
            {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 0.16534f;
            }
        }
        foreach (GameObject plushy in powerUpsMenuRef.powerUpsList) {
            if (plushy.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE) {
                plushy.GetComponent<Rigidbody2D>().gravityScale = 0.16534f;
            }
        }
	}
}

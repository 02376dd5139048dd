/*
 * Builds each restaurant-mode level by spawning a random mix of plushy prefabs at x positions from
 * locationGenerator, then adding static barriers and dish barriers whose range, speed, start point
 * and move call are set per level. Most generators end by starting messageJumblerEnumerator1,
 * which picks its message and jumble calls from the inherited level value, so level must be set
 * before a generator runs. messageJumbler2 later reacts to catchRef.plushiesToCatch: it hides the
 * message and chooses a new plushy, starts a harder jumble at one count per level, or stops the
 * jumblers at zero. The dish fields link the generators to that later step, which at level 11
 * starts dishMiddle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Overrides the per-level generators and the location picker of UFOCatcherPlushyGenerator; the
/// inherited start field is reused as scratch for each spawn position.
/// </summary>
public class RestaurantModePlushyGenerator : UFOCatcherPlushyGenerator {

	/// <summary>
	/// Dish created in levels 3 to 11. In levels 5 to 8 and 11 it sits beside dishBottom at the
	/// same height, while levels 9 and 10 place the two at different heights on the same x.
	/// </summary>
	private RestaurantModeDishBarrier dishTop;
	/// <summary>
	/// Assigned only by levels 5 to 11; lower levels leave whatever an earlier call stored here.
	/// </summary>
	private RestaurantModeDishBarrier dishBottom;
	/// <summary>
	/// Created only by generatePlushiesLevel11 and moved only by messageJumblerEnumerator2 at level
	/// 11, so that step needs the level-11 generator to have run first.
	/// </summary>
	private RestaurantModeDishBarrier dishMiddle;

	/// <summary>
	/// Spawns five plushies, each drawn from prefabs 0 to 3 (the int overload of Random.Range
	/// excludes its upper bound of 4), all at y -3.1. No barriers are made and no opening jumble is
	/// started.
	/// </summary>
	public override void generatePlushiesLevel1(){
		for(int i = 0; i < 5; i++){
			int rand = UnityEngine.Random.Range(0, 4);

			// Each case passes its prefab index to locationGenerator with that prefab's width
			// argument, and every later generator reuses the same width and y pair per index
			// (index 4 is always 2.6875 and -1.9), so a change to one prefab's pair has to be made
			// in every level.
			switch(rand){
			case 0:
				start = new Vector3 (locationGenerator (2.3125f, 0), -3.1f, 0);
				// Instantiate returns Object, hence the cast; each spawn is appended to the
				// inherited myPlushies list.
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
	/// Spawns the same way as level 1; level 2 differs in messageJumblerEnumerator2, which starts a
	/// single jumble when two plushies remain to catch.
	/// </summary>
	public override void generatePlushiesLevel2(){
		generatePlushiesLevel1 ();
	}

	/// <summary>
	/// Spawns seven plushies from prefabs 0 to 6, adds one dish at x 6.093 spanning DISH_MINX to
	/// DISH_MAXX, and starts the opening jumble.
	/// </summary>
	public override void generatePlushiesLevel3(){
		for(int i = 0; i < 7; i++){
			int rand = UnityEngine.Random.Range(0, 7);

			switch(rand){
			case 0:
				start = new Vector3(locationGenerator (2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3(locationGenerator (2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3(locationGenerator (2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3(locationGenerator (2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			case 4:
				// Prefabs 4 to 6 spawn higher than 0 to 3, at y -1.9, -1.8 and -2.1 instead of
				// -3.1.
				start = new Vector3(locationGenerator (2.6875f,4), -1.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3(locationGenerator (2.75f,5), -1.8f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			}
		}
		// The dish is only configured here, not moved; level 4 moves it after this method returns.
		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (6.093f, 0.4f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier> ();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishTop.maxX = RestaurantModeDishBarrier.DISH_MAXX;

		// The coroutine runs synchronously up to its first yield, so it reads level now; level 4
		// reaches here through generatePlushiesLevel4 and shares the branch used by level 3.
		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Reuses the level-3 layout, then sets the dish moving; the move call has to follow
	/// generatePlushiesLevel3 because dishTop is assigned there.
	/// </summary>
	public override void generatePlushiesLevel4(){
		generatePlushiesLevel3 ();
		dishTop.move (1);
	}

	/// <summary>
	/// Eight plushies from prefabs 0 to 8 and two dishes at the same height, x 1.546875 and
	/// 10.64063; neither dish gets minX, maxX or a move call here, so both keep whatever values
	/// their component starts with.
	/// </summary>
	public override void generatePlushiesLevel5(){
		for(int i = 0 ; i < 8; i++){
			int rand = UnityEngine.Random.Range (0, 9);

			switch (rand) {
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			case 4:
				start = new Vector3(locationGenerator(2.6875f,4), -1.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3(locationGenerator(2.75f,5), -1.8f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				// Prefabs 7 and 8 first appear at this level, both with width 2.5 at y -2.6.
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			}
		}
		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (1.546875f, 0.4f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier> ();
		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (10.64063f, 0.4f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Same spawn pattern extended to prefab 9; only dishBottom is given a range, 4.78 to
	/// DISH_MAXX, and a move call, while dishTop keeps its component values.
	/// </summary>
	public override void generatePlushiesLevel6(){
		for(int i = 0 ; i < 8; i++){
			int rand = UnityEngine.Random.Range (0, 10);

			switch (rand) {
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			case 4:
				start = new Vector3(locationGenerator(2.6875f,4), -1.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3(locationGenerator(2.75f,5), -1.8f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			}
		}
		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (1.546875f, 0.4f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier> ();
		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (10.64063f, 0.4f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();
		dishBottom.minX = 4.78f;
		dishBottom.maxX = RestaurantModeDishBarrier.DISH_MAXX;
		dishBottom.move (1);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Nine plushies from prefabs 0 to 11, two static barriers at y -3.68, and two dishes of which
	/// only dishTop gets a move call, limited to DISH_MINX through 7.38.
	/// </summary>
	public override void generatePlushiesLevel7(){
		for(int i = 0 ; i < 9; i++){
			int rand = UnityEngine.Random.Range (0, 12);

			switch (rand) {
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [0], start, transform.rotation));
				break;
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [1], start, transform.rotation));
				break;
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [2], start, transform.rotation));
				break;
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [3], start, transform.rotation));
				break;
			case 4:
				start = new Vector3(locationGenerator(2.6875f,4), -1.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3(locationGenerator(2.75f,5), -1.8f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			}
		}
		// Static barriers are not stored in any field; the two x values, 0.90625 and 11.09375, are
		// symmetric about x 6.
		Instantiate (staticBarriers [0], new Vector3 (0.90625f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (11.09375f, -3.68f, 0), transform.rotation);

		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (1.546875f, 0.4f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier> ();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishTop.maxX = 7.38f;

		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (10.64063f, 0.4f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();

		// dishBottom is created but, unlike level 8, gets no range or move call.
		dishTop.move (2);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Random.Range(4, 14) yields 4 to 13, so prefabs 0 to 3 never spawn here; prefabs 12 and 13
	/// are new, at y -3.3.
	/// </summary>
	public override void generatePlushiesLevel8(){
		for(int i = 0; i < 9; i++){
			int rand = UnityEngine.Random.Range (4, 14);
			switch (rand) {
			case 4:
				start = new Vector3(locationGenerator(2.6875f,4), -1.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3(locationGenerator(2.75f,5), -1.8f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				start = new Vector3(locationGenerator(2.375f,12), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			}
		}
		Instantiate (staticBarriers [0], new Vector3 (0.90625f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (11.09375f, -3.68f, 0), transform.rotation);

		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (1.546875f, 0.4f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier> ();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		// Each dish gets its own range, the top one ending at 4.48 and the bottom one starting at
		// 7.622; level 11 uses the same pair.
		dishTop.maxX = 4.48f;

		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (10.64063f, 0.4f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();
		dishBottom.minX = 7.622f;
		dishBottom.maxX = RestaurantModeDishBarrier.DISH_MAXX;

		// Top and bottom receive different move arguments, 2 and 1, as in levels 9 and 11.
		dishTop.move (2);
		dishBottom.move (1);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Draws nine plushies from prefabs 7 to 18. placedOnDish lets only the first draw of prefab
	/// 12, 14 or 15 spawn at the fixed raised point (6.446875, 0.5); later draws of those three
	/// fall back to locationGenerator. If none of them is drawn, nothing is placed at that point.
	/// </summary>
	public override void generatePlushiesLevel9(){
		bool placedOnDish = false;
		for(int i = 0; i < 9; i++){
			int rand = UnityEngine.Random.Range (7, 19);
			switch (rand) {
			case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				// The flag is local, so each call starts with the raised point free.
				if (placedOnDish == false) {
					start = new Vector3(6.446875f, 0.5f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 12), -3.3f, 0);
				}
				myPlushies.Add((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			case 14:
				if (placedOnDish == false) {
					start = new Vector3(6.446875f, 0.5f, 0);
					placedOnDish = true;
				} else {
					// Prefab 14 passes the largest width argument, 4.0625, which locationGenerator
					// uses only for slot 1.
					start = new Vector3(locationGenerator(4.0625f,14), -3.3f, 0);
				}
				myPlushies.Add((GameObject)Instantiate (plushies [14], start, transform.rotation));
				break;
			case 15:
				if (placedOnDish == false) {
					start = new Vector3(6.446875f, 0.5f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3(locationGenerator(2.375f,15), -3.1f, 0);
				}
				myPlushies.Add((GameObject)Instantiate (plushies [15], start, transform.rotation));
				break;
			case 16:
				// Prefabs 16 to 18 first appear at this level.
				start = new Vector3(locationGenerator (2.125f,16), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3(locationGenerator (2.59375f,17), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3(locationGenerator (2.59375f,18), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			}
		}
		// Three static barriers about 9 apart, starting at -2.90625.
		Instantiate (staticBarriers [0], new Vector3 (-2.90625f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (6.046875f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (15.09375f, -3.68f, 0), transform.rotation);

		// Both dishes start at x 6.093 but at different heights, 1.1 and -1.4, each over the full
		// DISH_MINX to DISH_MAXX range; the lower one runs at LOW_SPEED.
		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (6.093f, 1.1f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier>();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishTop.maxX = RestaurantModeDishBarrier.DISH_MAXX;

		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (6.093f, -1.4f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();
		dishBottom.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishBottom.maxX = RestaurantModeDishBarrier.DISH_MAXX;
		dishBottom.setSpeed (RestaurantModeDishBarrier.LOW_SPEED);

		dishTop.move (2);
		dishBottom.move (1);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Ten plushies from prefabs 12 to 18. The first draw of 12, 13, 14 or 15 is placed at
	/// (DISH_MINX + 0.6, 1.4), which is 0.6 to the right of where dishTop is created below; later
	/// draws of those go to locationGenerator.
	/// </summary>
	public override void generatePlushiesLevel10(){
		bool placedOnDish = false;
		for (int i = 0; i < 10; i++) {
			int rand = UnityEngine.Random.Range (12, 19);
			switch (rand) {
			case 12:
				if (placedOnDish == false) {
					start = new Vector3 (RestaurantModeDishBarrier.DISH_MINX + 0.6f, 1.4f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 12), -3.3f, 0);
				}
				myPlushies.Add ((GameObject)Instantiate (plushies [12], start, transform.rotation));
				break;
			case 13:
				if (placedOnDish == false) {
					start = new Vector3 (RestaurantModeDishBarrier.DISH_MINX + 0.6f, 1.4f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 13), -3.3f, 0);
				}
				myPlushies.Add ((GameObject)Instantiate (plushies [13], start, transform.rotation));
				break;
			case 14:
				if (placedOnDish == false) {
					start = new Vector3 (RestaurantModeDishBarrier.DISH_MINX + 0.6f, 1.4f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3 (locationGenerator (4.0625f, 14), -3.3f, 0);
				}
				myPlushies.Add ((GameObject)Instantiate (plushies [14], start, transform.rotation));
				break;
			case 15:
				if (placedOnDish == false) {
					start = new Vector3 (RestaurantModeDishBarrier.DISH_MINX + 0.6f, 1.4f, 0);
					placedOnDish = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 15), -3.1f, 0);
				}
				myPlushies.Add ((GameObject)Instantiate (plushies [15], start, transform.rotation));
				break;
			case 16:
				start = new Vector3 (locationGenerator (2.125f, 16), -2.9f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3 (locationGenerator (2.59375f, 17), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3 (locationGenerator (2.59375f, 18), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			}
		}
		Instantiate (staticBarriers [0], new Vector3 (-2.90625f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (6.046875f, -3.68f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (15.09375f, -3.68f, 0), transform.rotation);

		// dishTop starts at DISH_MINX, the lower bound of its range, and dishBottom at DISH_MAXX,
		// the upper bound, low at y -3.2.
		GameObject temp = (GameObject)Instantiate (movingBarriers [0], new Vector3 (RestaurantModeDishBarrier.DISH_MINX, -0.25f, 0), transform.rotation);
		dishTop = temp.GetComponent<RestaurantModeDishBarrier>();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishTop.maxX = RestaurantModeDishBarrier.DISH_MAXX;

		GameObject temp2 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (RestaurantModeDishBarrier.DISH_MAXX, -3.2f, 0), transform.rotation);
		dishBottom = temp2.GetComponent<RestaurantModeDishBarrier> ();
		dishBottom.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishBottom.maxX = RestaurantModeDishBarrier.DISH_MAXX;
		dishBottom.setSpeed (RestaurantModeDishBarrier.LOW_SPEED);

		// The move arguments are the reverse of levels 8, 9 and 11, with dishTop given 1 and
		// dishBottom 2.
		dishTop.move (1);
		dishBottom.move (2);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	/// <summary>
	/// Eleven plushies from prefabs 0 to 19, where prefab 19 appears exactly once at a fixed point.
	/// The first two draws of prefabs 12 to 15 go to two raised points near the side dishes, and
	/// further ones go to locationGenerator. Three dishes are built, and dishMiddle gets no move
	/// call until messageJumblerEnumerator2 starts it.
	/// </summary>
	public override void generatePlushiesLevel11(){
		bool placedOnDish1 = false;
		bool placedOnDish2 = false;
		GameObject temp;
		// Range(0, 11) gives 0 to 10, so specialPlushyNum always names one of the eleven loop
		// passes; that pass is the only one forced to prefab 19.
		int specialPlushyNum = UnityEngine.Random.Range (0, 11);
		int rand = 0;
		for (int i = 0; i < 11; i++) {
			if (i != specialPlushyNum) {
				// Every other pass redraws until the result is not 19; Range(0, 20) yields 0 to
				// 19, so each draw has a 1 in 20 chance of repeating. Example: with
				// specialPlushyNum 4, passes 0 to 3 and 5 to 10 keep values from 0 to 18, and pass
				// 4 spawns prefab 19.
				do {
					rand = UnityEngine.Random.Range (0, 20);
				} while(rand == 19);
			} else {
				rand = 19;
			}
			switch (rand) {
			case 0:
				start = new Vector3 (locationGenerator (2.3125f, 0), -3.1f, 0);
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
				start = new Vector3 (locationGenerator (2.6875f, 4), -1.9f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [4], start, transform.rotation));
				break;
			case 5:
				start = new Vector3 (locationGenerator (2.75f, 5), -1.8f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [5], start, transform.rotation));
				break;
			case 6:
				start = new Vector3 (locationGenerator (2.75f, 6), -2.1f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [6], start, transform.rotation));
				break;
			case 7:
				start = new Vector3 (locationGenerator (2.5f, 7), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [7], start, transform.rotation));
				break;
			case 8:
				start = new Vector3 (locationGenerator (2.5f, 8), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [8], start, transform.rotation));
				break;
			case 9:
				start = new Vector3 (locationGenerator (2.4375f, 9), -2.6f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [9], start, transform.rotation));
				break;
			case 10:
				start = new Vector3 (locationGenerator (2.4375f, 10), -2.3f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [10], start, transform.rotation));
				break;
			case 11:
				start = new Vector3 (locationGenerator (2.4375f, 11), -2.3f, 0);
				myPlushies.Add ((GameObject)Instantiate (plushies [11], start, transform.rotation));
				break;
			case 12:
				// placedOnDish1 and placedOnDish2 are shared by cases 12 to 15. The first such
				// draw lands at x 1.346875, 0.2 left of dishTop's start, and the second at x
				// 10.746875, about 0.1 right of dishBottom's start. Any third draw goes to
				// locationGenerator.
				if (placedOnDish1 == false) {
					start = new Vector3 (1.346875f, 1.0f, 0);
					placedOnDish1 = true;
				} else if (placedOnDish2 == false){
					start = new Vector3 (10.746875f, 1.0f, 0);
					placedOnDish2 = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 12), -3.3f, 0);
				}
				temp = (GameObject)Instantiate(plushies[12],start,transform.rotation);
				// Sets sorting order 0 for cases 12 to 15 wherever they land. The chained
				// GetComponent finds the SpriteRenderer on the same GameObject as the
				// UFOCatcherPlushy, so those prefabs need both components for this line to
				// succeed.
				temp.GetComponent<UFOCatcherPlushy> ().GetComponent<SpriteRenderer> ().sortingOrder = 0;
				myPlushies.Add(temp);
				break;
			case 13:
				if (placedOnDish1 == false) {
					// Prefab 13 is placed 0.2 higher, at y 1.2, than the other prefabs placed at
					// these points, which use 1.0.
					start = new Vector3 (1.346875f, 1.2f, 0);
					placedOnDish1 = true;
				} else if (placedOnDish2 == false){
					start = new Vector3 (10.746875f, 1.2f, 0);
					placedOnDish2 = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 13), -3.3f, 0);
				}
				temp = (GameObject)Instantiate(plushies[13],start,transform.rotation);
				temp.GetComponent<UFOCatcherPlushy> ().GetComponent<SpriteRenderer> ().sortingOrder = 0;
				myPlushies.Add(temp);
				break;
			case 14:
				if (placedOnDish1 == false) {
					start = new Vector3 (1.346875f, 1.0f, 0);
					placedOnDish1 = true;
				} else if (placedOnDish2 == false){
					start = new Vector3 (10.746875f, 1.0f, 0);
					placedOnDish2 = true;
				} else {
					start = new Vector3 (locationGenerator (4.0625f, 14), -3.3f, 0);
				}
				temp = (GameObject)Instantiate(plushies[14],start,transform.rotation);
				temp.GetComponent<UFOCatcherPlushy> ().GetComponent<SpriteRenderer> ().sortingOrder = 0;
				myPlushies.Add(temp);
				break;
			case 15:
				if (placedOnDish1 == false) {
					start = new Vector3 (1.346875f, 1.0f, 0);
					placedOnDish1 = true;
				} else if (placedOnDish2 == false){
					start = new Vector3 (10.746875f, 1.0f, 0);
					placedOnDish2 = true;
				} else {
					start = new Vector3 (locationGenerator (2.375f, 15), -3.1f, 0);
				}
				temp = (GameObject)Instantiate(plushies[15],start,transform.rotation);
				temp.GetComponent<UFOCatcherPlushy> ().GetComponent<SpriteRenderer> ().sortingOrder = 0;
				myPlushies.Add(temp);
				break;
			case 16:
				start = new Vector3(locationGenerator (2.125f, 16), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [16], start, transform.rotation));
				break;
			case 17:
				start = new Vector3(locationGenerator (2.59375f, 17), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [17], start, transform.rotation));
				break;
			case 18:
				start = new Vector3(locationGenerator (2.59375f, 18), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [18], start, transform.rotation));
				break;
			case 19:
				// Prefab 19 always uses this fixed point and never calls locationGenerator.
				start = new Vector3(6.046875f, -1.2f, 0);
				myPlushies.Add((GameObject)Instantiate (plushies [19], start, transform.rotation));
				break;
			}
		}

		// Static barriers are raised to y 0.4, the height the dishes use in levels 3 to 8, while
		// the side dishes here drop to -0.3.
		Instantiate (staticBarriers [0], new Vector3 (0.90625f, 0.4f, 0), transform.rotation);
		Instantiate (staticBarriers [0], new Vector3 (11.09375f, 0.4f, 0), transform.rotation);

		GameObject temp3 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (1.546875f, -0.3f, 0), transform.rotation);
		dishTop = temp3.GetComponent<RestaurantModeDishBarrier> ();
		dishTop.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishTop.maxX = 4.48f;

		GameObject temp4 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (10.64063f, -0.3f, 0), transform.rotation);
		dishBottom = temp4.GetComponent<RestaurantModeDishBarrier> ();
		dishBottom.minX = 7.622f;
		dishBottom.maxX = RestaurantModeDishBarrier.DISH_MAXX;

		// dishMiddle sits low at y -3.1 on the full range at LOW_SPEED and gets no move call here.
		GameObject temp5 = (GameObject)Instantiate (movingBarriers [0], new Vector3 (6.093f, -3.1f, 0), transform.rotation);
		dishMiddle = temp5.GetComponent<RestaurantModeDishBarrier> ();
		dishMiddle.minX = RestaurantModeDishBarrier.DISH_MINX;
		dishMiddle.maxX = RestaurantModeDishBarrier.DISH_MAXX;
		dishMiddle.setSpeed (RestaurantModeDishBarrier.LOW_SPEED);

		dishTop.move (2);
		dishBottom.move (1);

		StartCoroutine (messageJumblerEnumerator1 ());
	}

	//--------------------------------------------------------Overwritten Methods

	public override float locationGenerator(float width, int type){
		// Picks a slot with the inherited generateLocationNum, stores it in locationNum, and
		// returns an x for that slot; Random.Range with floats includes both ends. Slots 2 to 7
		// form three pairs mirrored about x 6.125, with bases stepping by 2.5: slot 2 gives
		// -1.265625 to -0.515625 and slot 3 gives 12.765625 to 13.515625. Any other value, 8
		// included, reaches the last branch and gives 6.546875 to 7.171875.
		locationNum = generateLocationNum ();
		if (locationNum == 0) {
			return -3.140625f + UnityEngine.Random.Range (0.4f, 0.5625f);
		} else if (locationNum == 1) {
			// Slot 1 is the right-hand counterpart of slot 0 and also subtracts width. For
			// example, width 2.3125 gives 15.578125 minus 0.4 to 0.5625, so 15.015625 to
			// 15.178125.
			return 17.890625f - width - UnityEngine.Random.Range (0.4f, 0.5625f);
		} else if (locationNum == 2) {
			return -3.140625f + UnityEngine.Random.Range (1.875f, 2.625f);
		} else if (locationNum == 3) {
			return 15.390625f - UnityEngine.Random.Range (1.875f, 2.625f);
		} else if (locationNum == 4) {
			return -0.640625f + UnityEngine.Random.Range (1.875f, 2.625f);
		} else if (locationNum == 5) {
			return 12.890625f - UnityEngine.Random.Range (1.875f, 2.625f);
		} else if (locationNum == 6) {
			return 1.859375f + UnityEngine.Random.Range (1.875f, 2.625f);
		} else if (locationNum == 7) {
			return 10.390625f - UnityEngine.Random.Range (1.875f, 2.625f);
		} else {
			return 5.921875f + UnityEngine.Random.Range (0.625f, 1.25f);
		}
	}

	/// <summary>
	/// Each branch waits 0.7 s, shows a message number, triggers jumbles, waits 1.5 s and hides the
	/// message renderer. Levels 1 and 2 match no branch, so the coroutine ends at once. Because no
	/// yield comes before the level checks, the branch is picked at the moment StartCoroutine is
	/// called.
	/// </summary>
	private IEnumerator messageJumblerEnumerator1(){

		if (level == 3 || level == 4 || level == 10) {
			yield return new WaitForSeconds (0.7f);
			messageRef.show (1);
			jumbler1Ref.singleJumble ();
			yield return new WaitForSeconds (1.5f);
			messageRef.GetComponent<Renderer> ().enabled = false;
		} else if (level == 5 || level == 6) {
			yield return new WaitForSeconds (0.7f);
			messageRef.show (2);
			jumbler1Ref.doubleJumble ();
			jumbler2Ref.doubleJumble ();
			yield return new WaitForSeconds (1.5f);
			messageRef.GetComponent<Renderer> ().enabled = false;
		} else if (level == 8 || level == 9) {
			yield return new WaitForSeconds (0.7f);
			messageRef.show (1);
			jumbler2Ref.singleJumble ();
			yield return new WaitForSeconds (1.5f);
			messageRef.GetComponent<Renderer> ().enabled = false;
		} else if (level == 7){
			yield return new WaitForSeconds (0.7f);
			messageRef.show (3);
			jumbler1Ref.blindJumble ();
			yield return new WaitForSeconds (1.5f);
			messageRef.GetComponent<Renderer> ().enabled = false;
		} else if (level == 11){
			yield return new WaitForSeconds (0.7f);
			messageRef.show (2);
			jumbler1Ref.doubleJumble ();
			jumbler2Ref.doubleJumble ();
			yield return new WaitForSeconds (1.5f);
			messageRef.GetComponent<Renderer> ().enabled = false;
		}
	}

	/// <summary>
	/// Only starts messageJumblerEnumerator2, which reads catchRef.plushiesToCatch synchronously
	/// before its first yield.
	/// </summary>
	public override void messageJumbler2(){
		StartCoroutine (messageJumblerEnumerator2 ());
	}
	/// <summary>
	/// Per level there are three outcomes keyed on catchRef.plushiesToCatch. At 0 it hides the
	/// message and stops the jumblers without yielding or choosing a plushy. At one level-specific
	/// count it shows a message, calls choosePlushy and starts a harder jumble. Otherwise it waits
	/// 0.7 s, hides the message and calls choosePlushy. Level 11 instead starts dishMiddle when one
	/// remains.
	/// </summary>
	private IEnumerator messageJumblerEnumerator2(){
		if (level == 1) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				// Levels 1 and 2 stop only jumbler1, the only jumbler either level calls.
				jumbler1Ref.stop ();
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		} else if (level == 2) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
			} else if (catchRef.plushiesToCatch == 2) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (1);
				boxPlushyRef.choosePlushy ();
				jumbler1Ref.singleJumble ();
				yield return new WaitForSeconds (1.5f);
				messageRef.GetComponent<Renderer> ().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		} else if (level == 3 || level == 5 || level == 6) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
				jumbler2Ref.stop ();
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}

		} else if (level == 4 || level == 10) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
				jumbler2Ref.stop ();
			} else if (catchRef.plushiesToCatch == 2) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (3);
				boxPlushyRef.choosePlushy ();
				jumbler1Ref.blindJumble ();
				yield return new WaitForSeconds (1.5f);
				messageRef.GetComponent<Renderer> ().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		} else if (level == 7) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
				jumbler2Ref.stop ();
			} else if (catchRef.plushiesToCatch == 4) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (4);
				boxPlushyRef.choosePlushy ();
				jumbler1Ref.doubleBlindJumble ();
				jumbler2Ref.doubleBlindJumble ();
				yield return new WaitForSeconds (1.5f);
				messageRef.GetComponent<Renderer> ().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		} else if (level == 8 || level == 9) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
				jumbler2Ref.stop ();
			} else if (catchRef.plushiesToCatch == 3) {
				yield return new WaitForSeconds (0.7f);
				messageRef.show (2);
				boxPlushyRef.choosePlushy ();
				jumbler1Ref.doubleJumble ();
				jumbler2Ref.doubleJumble ();
				yield return new WaitForSeconds (1.5f);
				messageRef.GetComponent<Renderer> ().enabled = false;
			} else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		} else if (level == 11) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer> ().enabled = false;

				jumbler1Ref.stop ();
				jumbler2Ref.stop ();

			} else if (catchRef.plushiesToCatch == 1) {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
				dishMiddle.move (1);
			}else {
				yield return new WaitForSeconds (0.7f);
				messageRef.GetComponent<Renderer> ().enabled = false;
				boxPlushyRef.choosePlushy ();
			}
		}
	}
}

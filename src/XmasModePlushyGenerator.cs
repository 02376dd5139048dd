/*
 * Builds the Christmas-mode levels of the claw game. Each level method spawns a random mix of
 * prefabs from the inherited plushies array at x positions chosen by locationGenerator, adds every
 * spawned object to myPlushies, places static or moving barriers, and starts a coroutine that
 * shows a message and triggers the jumblers. Later levels draw from later index ranges of
 * plushies, and levels 2 and 4 reuse the spawning of levels 1 and 3. messageJumbler2 starts a
 * second coroutine that reads catchRef.plushiesToCatch to stop the jumblers, pick the next plushy,
 * or start a new jumble partway through a level. Both coroutines branch on the inherited level
 * field. candyTop and candyBottom are assigned only in generatePlushiesLevel11 and read by the
 * level 11 branch of messageJumblerEnumerator2, so that generator must run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// This class allows levels to be dynamically generated for the Xmas UFO Catcher game
/// </summary>
public class XmasModePlushyGenerator : UFOCatcherPlushyGenerator
{
	/// <summary>
	/// The first moving barrier in the Candy Cane boss.
	/// </summary>
	private XmasModeCandyCaneMovingBarrier candyTop;

	/// <summary>
	/// The second moving barrier in the Candy Cane boss.
	/// </summary>
	private XmasModeCandyCaneMovingBarrier candyBottom;

	/// <summary>
	/// Creates a plushyGenerator that handles Christmas-themed levels
	/// </summary>
	public XmasModePlushyGenerator() {}

	/// <summary>
	/// Generates the plushies for level 1. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking.
	/// </summary>
	public override void generatePlushiesLevel1() {
		// Generate 5 plushies.
		for (int i = 0; i < 5; i++) {
			// Generate a random number from 0 to 3 to decide which plushy to generate.
			// 0: Grenade
			// 1: Barrel of Fun
			// 2: TNT ticking
			// 3: TNT ticking
			int plushyToGenerate = Random.Range(0, 4);

			// Generate the plushy that corresponds to the number. 
			switch (plushyToGenerate) {
				// Grenade Toy
				case 0: 
					// Index 0 spawns at y -2. The width 2.3125 only matters when locationGenerator
					// picks location 1, the right edge: 17.890625 - 2.3125 minus a 0.375 to 0.5625
					// margin gives an x between 15.015625 and 15.203125. With four kinds and five
					// draws, at least one kind always repeats.
					start = new Vector3(locationGenerator(2.3125f, 0), -2f, 0);
					// Every plushy spawned in this class is added to myPlushies, and each one uses
					// this object's rotation.
					myPlushies.Add((GameObject) Instantiate(plushies[0], start, transform.rotation));
					break;

				// Barrel of Fun
				case 1: 
					start = new Vector3(locationGenerator(2.3125f, 1), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[1], start, transform.rotation));
					break;

				// TNT ticking
				case 2: 
					// Passing type 2 is the only case where the type changes the position. At
					// location 1 it uses the wider 0.65 to 1 margin, which moves the spawn left to
					// between 14.578125 and 14.928125. Index 2 also sits lower, at y -2.4.
					start = new Vector3(locationGenerator(2.3125f, 2), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[2], start, transform.rotation));
					break;

				// TNT ticking
				case 3: 
					// Index 3 uses the same width and height as index 2 but passes type 3, so at
					// location 1 it gets the normal, narrower margin.
					start = new Vector3(locationGenerator(2.3125f, 3), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[3], start, transform.rotation));
					break;
			}
		}
	}

	/// <summary>
	/// Generates the plushies for level 2. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking.
	/// </summary>
	public override void generatePlushiesLevel2() {
		// Level 2 spawns exactly as level 1 does, with no barrier and no start coroutine. Its only
		// jumble comes from messageJumblerEnumerator2 when two plushies remain.
		generatePlushiesLevel1();
	}

	/// <summary>
	/// Generates the plushies for level 3. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking, Snowman, Gift, Christmas Present.
	/// </summary>
	public override void generatePlushiesLevel3() {
		// Random.Range with int arguments excludes the upper bound, so each draw is 0 to 6. Every
		// value has a case, so exactly seven plushies spawn.
		for (int i = 0; i < 7; i++) {
			int plushyToGenerate = Random.Range(0, 7);
			switch (plushyToGenerate) {
				case 0: 
					start = new Vector3(locationGenerator(2.3125f, 0), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[0], start, transform.rotation));
					break;

				case 1:
					start = new Vector3(locationGenerator(2.3125f, 1), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[1], start, transform.rotation));
					break;

				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[2], start, transform.rotation));
					break;

				case 3:
					start = new Vector3(locationGenerator(2.3125f, 3), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[3], start, transform.rotation));
					break;

				case 4: 
					// A wider prefab passes a larger width, which only pulls a location 1 spawn
					// further left: 17.890625 - 2.6875 = 15.203125, minus the margin.
					start = new Vector3(locationGenerator(2.6875f, 4), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[4], start, transform.rotation));
					break;

				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[5], start, transform.rotation));
					break;

				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[6], start, transform.rotation));
					break;
			}
		}
		// Level 3 adds one static barrier at x 5.09375, y 0.78125. Levels 5 to 7 use two barriers
		// at the same height instead.
		Instantiate(staticBarriers[0], new Vector3(5.09375f, 0.78125f, 0), transform.rotation);
		// The coroutine is started after spawning and waits 0.7 seconds before showing the message
		// and jumbling.
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 4. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking, Snowman, Gift, Christmas Present.
	/// </summary>
	public override void generatePlushiesLevel4() {
		// Level 4 reuses level 3's spawning and barrier. The coroutine started inside branches on
		// the level field, not on which method called it, so with level set to 4 it runs the
		// double jumble branch.
		generatePlushiesLevel3();
	}

	/// <summary>
	/// Generates the plushies for level 5. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking, Snowman, Gift, Christmas Present, Candy Cane.
	/// </summary>
	public override void generatePlushiesLevel5() {
		// Nine kinds (0 to 8) are drawn eight times, so a level can repeat some kinds and leave
		// others out.
		for (int i = 0; i < 8; i++) {
			int plushyToGenerate = Random.Range(0, 9);
			switch (plushyToGenerate) {
				case 0: 
					start = new Vector3(locationGenerator(2.3125f, 0), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[0], start, transform.rotation));
					break;

				case 1:
					start = new Vector3(locationGenerator(2.3125f, 1), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[1], start, transform.rotation));
					break;

				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[2], start, transform.rotation));
					break;

				case 3:
					start = new Vector3(locationGenerator(2.3125f, 3), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[3], start, transform.rotation));
					break;

				case 4: 
					start = new Vector3(locationGenerator(2.6875f, 4), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[4], start, transform.rotation));
					break;

				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[5], start, transform.rotation));
					break;

				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[6], start, transform.rotation));
					break;

				case 7:
					start = new Vector3(locationGenerator(2.5f, 7), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[7], start, transform.rotation));
					break;

				case 8:
					start = new Vector3(locationGenerator(2.5f, 8), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[8], start, transform.rotation));
					break;
			}
		}
		// Two static barriers sit at the same height, 9 units apart on x.
		Instantiate(staticBarriers[0], new Vector3(1.546875f, 0.78125f, 0), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(10.546875f, 0.78125f, 0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 6. Plushies generated: Grenade, Barrel of Fun, TNT ticking, TNT ticking, Snowman, Gift, Christmas Present, Candy Cane, 2 Cat Hats.
	/// </summary>
	public override void generatePlushiesLevel6() {
		// Level 6 adds indices 9 and 10 to the draw (0 to 10) but keeps eight spawns.
		for (int i = 0; i < 8; i++) {
			int plushyToGenerate = Random.Range(0, 11);
			switch (plushyToGenerate) {
				case 0: 
					start = new Vector3(locationGenerator(2.3125f, 0), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[0], start, transform.rotation));
					break;

				case 1:
					start = new Vector3(locationGenerator(2.3125f, 1), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[1], start, transform.rotation));
					break;

				case 2:
					start = new Vector3(locationGenerator(2.3125f, 2), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[2], start, transform.rotation));
					break;

				case 3:
					start = new Vector3(locationGenerator(2.3125f, 3), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[3], start, transform.rotation));
					break;

				case 4: 
					start = new Vector3(locationGenerator(2.6875f, 4), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[4], start, transform.rotation));
					break;

				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[5], start, transform.rotation));
					break;

				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[6], start, transform.rotation));
					break;

				case 7:
					start = new Vector3(locationGenerator(2.5f, 7), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[7], start, transform.rotation));
					break;

				case 8:
					start = new Vector3(locationGenerator(2.5f, 8), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[8], start, transform.rotation));
					break;

				case 9:
					// Indices 9 and 10 spawn at y -2.2, between the -2 and -2.4 heights used for
					// the other kinds.
					start = new Vector3(locationGenerator(2.4375f, 9), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[9], start, transform.rotation));
					break;

				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[10], start, transform.rotation));
					break;
			}
		}
		Instantiate(staticBarriers[0], new Vector3(1.546875f, 0.78125f, 0), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(10.546875f, 0.78125f, 0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 7. Plushies generated: Snowman, Gift, Christmas Present, Candy Cane, 2 Cat Hats, 2 Christmas Snowman.
	/// </summary>
	public override void generatePlushiesLevel7() {
		// The draw runs from 4 to 13, so indices 0 to 3 no longer appear from level 7 on.
		for (int i = 0; i < 9; i++) {
			int plushyToGenerate = Random.Range(4, 14);
			switch (plushyToGenerate) {
				case 4: 
					start = new Vector3(locationGenerator(2.6875f, 4), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[4], start, transform.rotation));
					break;

				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[5], start, transform.rotation));
					break;

				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[6], start, transform.rotation));
					break;
				
				case 7:
					start = new Vector3(locationGenerator(2.5f, 7), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[7], start, transform.rotation));
					break;

				case 8:
					start = new Vector3(locationGenerator(2.5f, 8), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[8], start, transform.rotation));
					break;

				case 9:
					start = new Vector3(locationGenerator(2.4375f, 9), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[9], start, transform.rotation));
					break;

				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[10], start, transform.rotation));
					break;
					
				case 11:
					start = new Vector3(locationGenerator(2.4375f, 11), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[11], start, transform.rotation));
					break;

				case 12:
					// Indices 12 and 13 return to the y -2 height used by indices 0 and 1.
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[12], start, transform.rotation));
					break;

				case 13:
					start = new Vector3(locationGenerator(2.375f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[13], start, transform.rotation));
					break;
			}
		}
		Instantiate(staticBarriers[0], new Vector3(1.546875f, 0.78125f, 0), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(10.546875f, 0.78125f, 0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 8. Plushies generated: Snowman, Gift, Christmas Present, Candy Cane, 2 Cat Hats, 2 Christmas Snowman, Reindeer. Sets up the Candy Cane boss.
	/// </summary>
	public override void generatePlushiesLevel8() {
		for (int i = 0; i < 9; i++) {
			// The range widens to 4 through 15, adding indices 14 and 15.
			int plushyToGenerate = Random.Range(4, 16);
			switch (plushyToGenerate) {
				case 4: 
					start = new Vector3(locationGenerator(2.6875f, 4), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[4], start, transform.rotation));
					break;

				case 5:
					start = new Vector3(locationGenerator(2.75f, 5), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[5], start, transform.rotation));
					break;

				case 6:
					start = new Vector3(locationGenerator(2.75f, 6), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[6], start, transform.rotation));
					break;
				
				case 7:
					start = new Vector3(locationGenerator(2.5f, 7), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[7], start, transform.rotation));
					break;

				case 8:
					start = new Vector3(locationGenerator(2.5f, 8), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[8], start, transform.rotation));
					break;

				case 9:
					start = new Vector3(locationGenerator(2.4375f, 9), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[9], start, transform.rotation));
					break;

				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[10], start, transform.rotation));
					break;
					
				case 11:
					start = new Vector3(locationGenerator(2.4375f, 11), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[11], start, transform.rotation));
					break;

				case 12:
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[12], start, transform.rotation));
					break;

				case 13:
					start = new Vector3(locationGenerator(2.375f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[13], start, transform.rotation));
					break;

				case 14:
					// Index 14 has the largest width. At location 1 it gives 17.890625 - 4.0625 =
					// 13.828125 minus the margin, so x is between 13.265625 and 13.453125.
					start = new Vector3(locationGenerator(4.0625f, 14), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[14], start, transform.rotation));
					break;

				case 15:
					// The type argument only changes locationGenerator's result when it is 2.
					// Passing 12 here therefore places index 15 the same way any non-2 type would.
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[15], start, transform.rotation));
					break;
			}
		}
		// Levels 8 to 10 replace the static barriers with one moving barrier, spawned at its
		// minimum x and the same 0.78125 height. Its minX and maxX are set from the class
		// constants before move(1) starts it.
		GameObject candyCaneInstance = (GameObject) Instantiate(movingBarriers[0], new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX, 0.78125f, 0), transform.rotation);
		XmasModeCandyCaneMovingBarrier candyCane = candyCaneInstance.GetComponent<XmasModeCandyCaneMovingBarrier>();
		candyCane.minX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX;
		candyCane.maxX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX;
		candyCane.move(1);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 9. Plushies generated: 2 Cat Hats, 2 Christmas Snowman, Reindeer, Green Christmas Snowman. Sets up the Candy Cane boss.
	/// </summary>
	public override void generatePlushiesLevel9() {
		for (int i = 0; i < 9; i++) {
			// The draw runs from 9 to 17, so indices 4 to 8 no longer appear.
			int plushyToGenerate = Random.Range(9, 18);
			switch (plushyToGenerate) {
				case 9:
					start = new Vector3(locationGenerator(2.4375f, 9), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[9], start, transform.rotation));
					break;

				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[10], start, transform.rotation));
					break;
					
				case 11:
					start = new Vector3(locationGenerator(2.4375f, 11), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[11], start, transform.rotation));
					break;

				case 12:
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[12], start, transform.rotation));
					break;

				case 13:
					start = new Vector3(locationGenerator(2.375f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[13], start, transform.rotation));
					break;

				case 14:
					start = new Vector3(locationGenerator(4.0625f, 14), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[14], start, transform.rotation));
					break;

				case 15:
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[15], start, transform.rotation));
					break;

				case 16:
					// Index 16 uses the narrowest width here, 2.125, so at location 1 it sits
					// furthest right: 15.765625 minus the margin.
					start = new Vector3(locationGenerator(2.125f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[16], start, transform.rotation));
					break;

				case 17:
					// Index 17 spawns at y -2.2.
					start = new Vector3(locationGenerator(2.59375f, 17), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[17], start, transform.rotation));
					break;
			}
		}
		GameObject candyCaneInstance = (GameObject) Instantiate(movingBarriers[0], new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX, 0.78125f, 0), transform.rotation);
		XmasModeCandyCaneMovingBarrier candyCane = candyCaneInstance.GetComponent<XmasModeCandyCaneMovingBarrier>();
		candyCane.minX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX;
		candyCane.maxX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX;
		candyCane.move(1);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 10. Plushies generated: 2 Cat Hats, 2 Christmas Snowman, Reindeer, 2 Reindeer Scarf, Green Christmas Snowman. Sets up the Candy Cane boss.
	/// </summary>
	public override void generatePlushiesLevel10() {
		for (int i = 0; i < 9; i++) {
			// The range extends to 18, adding index 18 with the same width and height as index 17.
			int plushyToGenerate = Random.Range(9, 19);
			switch (plushyToGenerate) {
				case 9:
					start = new Vector3(locationGenerator(2.4375f, 9), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[9], start, transform.rotation));
					break;

				case 10:
					start = new Vector3(locationGenerator(2.4375f, 10), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[10], start, transform.rotation));
					break;
					
				case 11:
					start = new Vector3(locationGenerator(2.4375f, 11), -2.4f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[11], start, transform.rotation));
					break;

				case 12:
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[12], start, transform.rotation));
					break;

				case 13:
					start = new Vector3(locationGenerator(2.375f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[13], start, transform.rotation));
					break;

				case 14:
					start = new Vector3(locationGenerator(4.0625f, 14), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[14], start, transform.rotation));
					break;

				case 15:
					start = new Vector3(locationGenerator(2.375f, 12), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[15], start, transform.rotation));
					break;

				case 16:
					start = new Vector3(locationGenerator(2.125f, 13), -2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[16], start, transform.rotation));
					break;

				case 17:
					start = new Vector3(locationGenerator(2.59375f, 17), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[17], start, transform.rotation));
					break;

				case 18:
					start = new Vector3(locationGenerator(2.59375f, 18), -2.2f, 0);
					myPlushies.Add((GameObject) Instantiate(plushies[18], start, transform.rotation));
					break;
			}
		}
		GameObject candyCaneInstance = (GameObject) Instantiate(movingBarriers[0], new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX, 0.78125f, 0), transform.rotation);
		XmasModeCandyCaneMovingBarrier candyCane = candyCaneInstance.GetComponent<XmasModeCandyCaneMovingBarrier>();
		candyCane.minX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX;
		candyCane.maxX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX;
		candyCane.move(1);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the plushies for level 11. Plushies generated: Snowman, Gift, Christmas Present, Candy Cane, 2 Cat Hats, 2 Christmas Snowman, Reindeer, Reindeer Scarf, Green Christmas Snowman, Yogurt. Sets up the Candy Cane boss.
	/// </summary>
	public override void generatePlushiesLevel11() {
		// Level 11 skips locationGenerator. The draw 0 to 18 lets any of the first nineteen kinds
		// appear, and the plushy sits exactly at the moving barrier's minimum x.
		int plushyToGenerate1 = Random.Range(0, 19);
		start = new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX, -2f, 0);
		myPlushies.Add((GameObject) Instantiate(plushies[plushyToGenerate1], start, transform.rotation));

		plushyToGenerate1 = Random.Range(0, 19);
		// The second random plushy sits at the moving barrier's maximum x.
		start = new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX, -2f, 0);
		myPlushies.Add((GameObject) Instantiate(plushies[plushyToGenerate1], start, transform.rotation));
		// Index 19 is spawned only here, at a fixed point above the lower barrier. This level
		// therefore always spawns exactly three plushies.
		myPlushies.Add((GameObject) Instantiate(plushies[19], new Vector3(6.09375f, -0.5f, 0), transform.rotation));

		GameObject candyCaneInstance1 = (GameObject) Instantiate(movingBarriers[0], new Vector3(XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX, 0.78125f, 0), transform.rotation);
		// The top cane is kept in a field so the level 11 branch of messageJumblerEnumerator2 can
		// read its state later.
		candyTop = candyCaneInstance1.GetComponent<XmasModeCandyCaneMovingBarrier>();
		candyTop.minX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX;
		candyTop.maxX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX;
		// The lower cane starts at x 6.093755, y -3.3, directly under the plushy at 6.09375. It
		// gets the same minX and maxX as the top cane.
		GameObject candyCaneInstance2 = (GameObject) Instantiate(movingBarriers[0], new Vector3(6.093755f, -3.3f, 0), transform.rotation);
		candyBottom = candyCaneInstance2.GetComponent<XmasModeCandyCaneMovingBarrier>();
		candyBottom.minX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MINX;
		candyBottom.maxX = XmasModeCandyCaneMovingBarrier.CANDY_CANE_MAXX;
		// The top cane moves at once, while the lower cane stays stopped until one plushy is left
		// to catch.
		candyTop.move(1);
		candyBottom.stop();
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Generates the horizontal position for plushies to be generated at.
	/// </summary>
	public override float locationGenerator(float width, int type) {
		// Generates a random number to decide where the plushies are generated.
		locationNum = generateLocationNum();

		// Each location has a random factor to make sure not all plushies are generated at the same spot in each interval.
		if (locationNum == 0) {
			// The result of generateLocationNum is also kept in the inherited locationNum field.
			// Location 0 is the left edge: -3.140625 plus 0.375 to 0.5625 gives -2.765625 to
			// -2.578125. Float Random.Range includes both ends.
			return -3.140625f + Random.Range(0.375f, 0.5625f);
		} else if (locationNum == 1) {
			if (type == 2) {
				// Only here do width and type matter. The right edge is 17.890625 minus the prefab
				// width, so wider prefabs still fit inside it.
				return 17.890625f - width - Random.Range(0.65f, 1f);
			} else {
				return 17.890625f - width - Random.Range(0.375f, 0.5625f);
			}
		} else if (locationNum == 2) {
			// Locations 2 to 7 alternate between the two sides. Left bases step up by 2.5
			// (-3.140625, -0.640625, 1.859375) and right bases step down by 2.5 (15.390625,
			// 12.890625, 10.390625), each shifted inward by 1.875 to 2.625. Location 2 gives
			// -1.265625 to -0.515625.
			return -3.140625f + Random.Range(1.875f, 2.625f);
		} else if (locationNum == 3) {
			// Location 3 gives 15.390625 - 2.625 to 15.390625 - 1.875, which is 12.765625 to
			// 13.515625.
			return 15.390625f - Random.Range(1.875f, 2.625f);
		} else if (locationNum == 4) {
			// Location 4 gives 1.234375 to 1.984375.
			return -0.640625f + Random.Range(1.875f, 2.625f);
		} else if (locationNum == 5) {
			// Location 5 gives 10.265625 to 11.015625.
			return 12.890625f - Random.Range(1.875f, 2.625f);
		} else if (locationNum == 6) {
			// Location 6 gives 3.734375 to 4.484375.
			return 1.859375f + Random.Range(1.875f, 2.625f);
		} else if (locationNum == 7) {
			// Location 7 gives 7.765625 to 8.515625.
			return 10.390625f - Random.Range(1.875f, 2.625f);
		} else {
			// Any other value, including ones above 7 or below 0, lands between 6.546875 and
			// 7.171875.
			return 5.921875f + Random.Range(0.625f, 1.25f);
		}
	}

	/// <summary>
	/// Shows the message for X amount of seconds and jumbles the boxes after the plushies are done spawning.
	/// </summary>
	private IEnumerator messageJumblerEnumerator1() {
		// Levels 1 and 2 have no branch, and levels above 11 do nothing. Each branch waits 0.7
		// seconds, shows a message number, starts the jumble, waits 1.5 seconds, then hides the
		// message by disabling its Renderer rather than through messageRef.
		if (level == 3 || level == 5) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show(1);
			jumbler1Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 4 || level == 6 || level == 9) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show(2);
			jumbler1Ref.doubleJumble();
			jumbler2Ref.doubleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 8) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show(1);
			jumbler2Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 7 || level == 10) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show(3);
			jumbler1Ref.blindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		} else if (level == 11) {
			yield return new WaitForSeconds(0.7f);
			messageRef.show(2);
			jumbler1Ref.singleJumble();
			jumbler2Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
	}
	
	/// <summary>
	/// Starts the handling of messages and jumbles after a catch.
	/// </summary>
	public override void messageJumbler2() {
		// StartCoroutine ties the coroutine to this component. Unity stops it if the GameObject is
		// destroyed or deactivated partway through its waits.
		StartCoroutine(messageJumblerEnumerator2());
	}
	
	/// <summary>
	/// Handles the timing of the boss' messages.
	/// </summary>
	private IEnumerator messageJumblerEnumerator2() {
		// plushiesToCatch is read when the coroutine starts, before any wait. The zero branches
		// therefore run in the same frame as the call.
		if (level == 1) {
			// When none remain, the message is hidden and the jumbler stops, and no next plushy is
			// chosen.
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else {
				// In every non-zero case the message stays for 0.7 seconds before the next target
				// is chosen.
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 2) {
			if(catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else if (catchRef.plushiesToCatch == 2) {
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
		} else if (level == 3 || level == 5) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			} else {
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 7) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 4) {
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
		} else if (level == 4 || level == 6 || level == 8 || level == 9) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else {
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		} else if (level == 10) {
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			} else if (catchRef.plushiesToCatch == 4) {
				// Level 10 repeats level 7's escalation at four remaining.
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
		} else if (level == 11) {
			// Level 11's zero branch stops no jumbler, since the one-remaining branch already
			// stopped both.
			if (catchRef.plushiesToCatch == 0) {
				messageRef.GetComponent<Renderer>().enabled = false;
			} else if (catchRef.plushiesToCatch == 1) {
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
				boxPlushyRef.choosePlushy();
				// The lower cane's argument depends on the top cane's current state. It gets 2
				// when the top's state equals PLATFORM_STATE_MOVE_RIGHT and 1 for any other state.
				if (candyTop.getState() == UFOCatcherMovingPlatformBarrier.PLATFORM_STATE_MOVE_RIGHT) {
					candyBottom.move(2);
				} else {
					candyBottom.move(1);
				}
			} else {
				// Any other count simply waits, hides the message and chooses the next plushy.
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
	}
}

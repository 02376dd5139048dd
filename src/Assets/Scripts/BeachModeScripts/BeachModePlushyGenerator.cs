/*
 * Builds the beach-mode claw-machine layout for each of eleven levels and runs the timed message
 * and jumble sequences around it. Each level method draws prefab indexes from a level-specific
 * range a fixed number of times. A switch turns each index into a width and a height for placing
 * plushies[index], and every spawned plushy is appended to myPlushies. After the plushies, most
 * levels add static barriers, crab prefabs and wave prefabs. locationGenerator converts a slot
 * number into an x position. messageJumblerEnumerator1 plays the start-of-level jumble, and
 * messageJumblerEnumerator2, started through messageJumbler2, reacts to catchRef.plushiesToCatch
 * after each catch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BeachModePlushyGenerator : UFOCatcherPlushyGenerator{

	/// <summary>
	/// Empty constructor; it does no setup, so every field used below must already be set when a
	/// level method runs.
	/// </summary>
	public BeachModePlushyGenerator()
	{}

	/// <summary>
	/// Spawns the level 1 layout: five plushies drawn from the first four prefabs, with no barriers
	/// and no start-of-level jumble coroutine.
	/// </summary>
	public override void generatePlushiesLevel1(){
		// Loop count is the number of plushies spawned. With int arguments Random.Range excludes
		// the upper bound, so Random.Range(0, 4) yields 0 to 3 and each case below is reachable.
		for(int i = 0; i < 5; i++){
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 4);
			// Each case places the prefab whose index equals num, and passes that index as the
			// type argument. The only per-case differences are the width, which affects one
			// location slot, and the fixed y height. The switch has no default, so a drawn value
			// without a case spawns nothing and shortens the level.
			switch (num)
			{
			case 0:
				// Prefabs 0 to 3 share width 2.3125 and y -3.1. For example, if locationGenerator
				// picks slot 1, x = 17.890625 - 2.3125 - r with r in [0.4, 0.5625], which lands
				// between 15.015625 and 15.178125.
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				// Instantiate returns an Object, so the cast to GameObject is needed before adding
				// it to the list. The rotation is copied from this generator's transform.
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;
				
			}

		}
		
	}

	/// <summary>
	/// Level 2 reuses the level 1 layout unchanged. It differs only in messageJumblerEnumerator2,
	/// where two remaining plushies trigger a jumble.
	/// </summary>
	public override void generatePlushiesLevel2(){
		generatePlushiesLevel1();
	}

	/// <summary>
	/// Level 3 spawns seven plushies from prefabs 0 to 6, places one barrier, and starts the
	/// opening jumble.
	/// </summary>
	public override void generatePlushiesLevel3(){
		// Random.Range(0, 7) gives 0 to 6, so the three taller prefabs 4 to 6 join the pool here.
		for(int i = 0; i < 7; i++){
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 7);
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;

			case 4: 
				// Prefab 4 sits higher (y -2) than prefabs 0 to 3 (y -3.1). Its width of 2.6875
				// only changes the right-edge slot, giving x between 14.640625 and 14.803125
				// there.
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				// Prefabs 5 and 6 share width 2.75 but use slightly different heights, -2.1 and
				// -2.2.
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;

			}

		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);

		// Started after all spawning, so the jumble operates on the completed layout. For level 3
		// the coroutine takes its first branch.
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Level 4 has the same plushy pool and count as level 3, but uses two barriers instead of one
	/// centred barrier.
	/// </summary>
	public override void generatePlushiesLevel4(){
		for (int i = 0; i < 7; i++)
		{
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 7);
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;

			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;
			}
		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(1.006875f,1,0), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(11.100625f,1,0), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}

	/// <summary>
	/// Level 5 spawns eight plushies from prefabs 0 to 8, plus one barrier and one crab.
	/// </summary>
	public override void generatePlushiesLevel5(){

		// Random.Range(0, 9) yields 0 to 8, which adds prefabs 7 and 8 (width 2.5, y -2.6).
		for (int i = 0; i < 8; i++)
		{
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 9);
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;

			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;


				//beach themed stuff
				case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
				break;

			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
				break;
			}
		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);
		
		// The crab is prefab 20, passed with type 21, at y -3. It is held only in locals and never
		// added to myPlushies. If the prefab lacks a BeachModeCrabPlushy component, GetComponent
		// returns null and the next line throws.
		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		// The first crab always gets sortLayer(0). Levels with more crabs pass a different even
		// number to each crab.
		crab1script.sortLayer(0);
		StartCoroutine(messageJumblerEnumerator1());
		
	}

	/// <summary>
	/// Level 6 spawns eight plushies from prefabs 0 to 9, plus one barrier and two crabs.
	/// </summary>
	public override void generatePlushiesLevel6(){
		
		for (int i = 0; i < 8; i++)
		{
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 10);
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;

			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;

				//beach stuff
			case 7:
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
				break;
				
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
				break;
				
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
				break;
			}

		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);

		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		crab1script.sortLayer(0);
											  
		// Second crab from the same prefab; its x comes from a new locationGenerator draw, and it
		// gets sortLayer(2) rather than 0.
		GameObject crab2 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab2script = crab2.GetComponent<BeachModeCrabPlushy>();
		crab2script.sortLayer(2);
		StartCoroutine(messageJumblerEnumerator1());


	}

	/// <summary>
	/// Level 7 spawns nine plushies from prefabs 0 to 11, plus two barriers and two crabs.
	/// </summary>
	public override void generatePlushiesLevel7(){

		for (int i = 0; i < 9; i++)
		{
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(0, 12);
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;
			
			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

				//tux
			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;


			//my beach stuff
			//mario hat
			case 7: 
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
				break;
				
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
				break;
				
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
				break;

			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
				break;
			//deflated mario balloon
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.7f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
				break;

			}
		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(1.006875f,1,0), transform.rotation);
		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(11.100625f,1,0), transform.rotation);
		
		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		crab1script.sortLayer(0);

		GameObject crab2 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab2script = crab2.GetComponent<BeachModeCrabPlushy>();
		crab2script.sortLayer(2);

		StartCoroutine(messageJumblerEnumerator1()); 		
	}

	/// <summary>
	/// Level 8 spawns nine plushies while dropping the four basic prefabs, then adds one barrier
	/// and one wave and no crabs.
	/// </summary>
	public override void generatePlushiesLevel8(){

		for (int i = 0; i < 9; i++)
		{
			int num = 0;
			
			
			//generates a random plushy using 
			num = Random.Range(4, 14);
			switch (num)
			{
			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;


			//my beach stuff
			//mario hat
			case 7: 
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
				break;
				
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
				break;
				
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
				break;

			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
				break;
			//deflated mario balloon
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.7f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
				break;

			case 12:
				// Prefabs 12 and 13 are the lowest placed so far (y -3.3), with width 2.375.
				start = new Vector3(locationGenerator(2.375f,12), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
				break;
				
			case 13:
				start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
				break;

			}
		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);

		// The wave prefab must carry a BeachModeWaveBarrier component, or waveScript is null and
		// the following assignment throws. It always starts at x 0.890625, y -3.6 rather than at a
		// random slot.
		GameObject wave = (GameObject)Instantiate(movingBarriers[0], new Vector3(0.890625f, -3.6f, 0), transform.rotation);
		BeachModeWaveBarrier waveScript = wave.GetComponent<BeachModeWaveBarrier>();
		// Set after Instantiate, by which point Unity has already run the wave's Awake. Code that
		// reads startRight in Start or later sees true; code in Awake does not.
		waveScript.startRight = true;

		StartCoroutine(messageJumblerEnumerator1());

	}

	/// <summary>
	/// Level 9 spawns nine plushies from prefabs 7 to 18, plus one barrier, one crab and one wave.
	/// </summary>
	public override void generatePlushiesLevel9(){
				
				for (int i = 0; i < 9; i++)
				{
						int num = 0;


							//generates a random plushy using 
							num = Random.Range(7, 19);
							switch (num)
						{
						//my beach stuff
						//mario hat
						case 7: 
							start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
							break;
							
						case 8:
							start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
							break;
							
						case 9:
							start = new Vector3(locationGenerator(2.4375f,9), -2.9f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
							break;
			
						case 10:
							start = new Vector3(locationGenerator(2.4375f,10), -2.9f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
							break;
						//deflated mario balloon
						case 11:
							start = new Vector3(locationGenerator(2.4375f,11), -2.7f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
							break;

						case 12:
							start = new Vector3(locationGenerator(2.375f,12), -3.3f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
							break;

						case 13:
							start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
							break;

						//beach enemies
						case 14:
							// Prefab 14 has the widest value, 4.0625, which pulls its right-edge
							// slot in to x between 12.8875 and 13.05.
							start = new Vector3(locationGenerator(4.0625f,14), -3.2f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation)); // pineapple
							break;
						case 15:
							start = new Vector3(locationGenerator(2.375f,15), -3, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation)); // cherry
							break;
						case 16:
							// Prefab 16 is the narrowest at 2.125, so in the right-edge slot it
							// sits furthest right of these cases.
							start = new Vector3(locationGenerator(2.125f,16), -3, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation)); // banana
							break;
						case 17:
							// Prefabs 17 and 18 share width 2.59375 and height -2.6.
							start = new Vector3(locationGenerator(2.59375f,17), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation)); //wheat
							break;
						case 18:
							start = new Vector3(locationGenerator(2.59375f,18), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation)); // tomato
							break;
				
			
						}
				}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);


		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		crab1script.sortLayer(0);

		GameObject wave = (GameObject)Instantiate(movingBarriers[0], new Vector3(0.890625f, -3.6f, 0), transform.rotation);
		BeachModeWaveBarrier waveScript = wave.GetComponent<BeachModeWaveBarrier>();
		waveScript.startRight = true;

		StartCoroutine(messageJumblerEnumerator1());

	}

	/// <summary>
	/// Level 10 spawns ten plushies from prefabs 12 to 18 only, then adds two barriers, two crabs
	/// and one wave.
	/// </summary>
	public override void generatePlushiesLevel10(){
		for (int i = 0; i < 10; i++)
				{
						int num = 0;
						
						
						//generates a random plushy using 
						num = Random.Range(12, 19);
						switch (num)
						{
						case 12:
							start = new Vector3(locationGenerator(2.375f,12), -3.3f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
							break;
							
						case 13:
							start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
							break;
							
						case 14:
							start = new Vector3(locationGenerator(4.0625f,14), -3.2f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation)); // pineapple
							break;
						case 15:
							start = new Vector3(locationGenerator(2.375f,15), -3, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation)); // cherry
							break;
						case 16:
							start = new Vector3(locationGenerator(2.125f,16), -3, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation)); // banana
							break;
						case 17:
							start = new Vector3(locationGenerator(2.59375f,17), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation)); //wheat
							break;
						case 18:
							start = new Vector3(locationGenerator(2.59375f,18), -2.6f, 0);
							myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation)); // tomato
							break;
						
						
						}
				}
		
		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(1.006875f,1,0), transform.rotation);
		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(11.100625f,1,0), transform.rotation);
		
		// The crab, wave and barrier steps repeat the earlier levels exactly, including sortLayer
		// values 0 and 2 and the wave starting at x 0.890625.
		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		crab1script.sortLayer(0);
		
		GameObject crab2 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab2script = crab2.GetComponent<BeachModeCrabPlushy>();
		crab2script.sortLayer(2);
		
		GameObject wave = (GameObject)Instantiate(movingBarriers[0], new Vector3(0.890625f, -3.6f, 0), transform.rotation);
		BeachModeWaveBarrier waveScript = wave.GetComponent<BeachModeWaveBarrier>();
		waveScript.startRight = true;
		
		StartCoroutine(messageJumblerEnumerator1());

	}

	/// <summary>
	/// Level 11 spawns ten plushies from all twenty plushy prefabs, with prefab 19 appearing
	/// exactly once, plus one barrier, four crabs and two waves. It starts no opening jumble
	/// coroutine.
	/// </summary>
	public override void generatePlushiesLevel11(){
		// Chooses which of the ten iterations, 0 to 9, receives prefab 19.
		int specialPlushyNum = Random.Range(0, 10); 
		int num = 0;
		
		//chooses a plushy for jumble
		for (int i = 0; i < 10; i++)
		{
				
				// Exactly one i equals specialPlushyNum. For example, with specialPlushyNum 4,
				// iteration 4 places prefab 19, and iterations 0 to 3 and 5 to 9 draw from 0 to
				// 18.
				if (i != specialPlushyNum)
				{
						
						//generates a random plushy using 
						do{
								// Rerolls whenever 19 is drawn, so prefab 19 can never appear
								// twice. Each roll has a 1 in 20 chance of 19, so the loop almost
								// always ends on the first or second roll.
								num = Random.Range(0, 20);
						}
						while (num == 19);
				}
				else
				{
						num = 19;
				}
				
			// num is declared outside the loop here, but it is reassigned on every pass before the
			// switch reads it, so no value carries over between iterations.
			switch (num)
			{
			case 0:
				start = new Vector3(locationGenerator(2.3125f,0), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
				break;
				
			case 1:
				start = new Vector3(locationGenerator(2.3125f,1), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
				break;
				
			case 2:
				start = new Vector3(locationGenerator(2.3125f,2), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
				break;
				
			case 3:
				start = new Vector3(locationGenerator(2.3125f,3), -3.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
				break;

			case 4: 
				start = new Vector3(locationGenerator(2.6875f,4), -2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
				break;

			case 5: 
				start = new Vector3(locationGenerator(2.75f,5), -2.1f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
				break;

			case 6:
				start = new Vector3(locationGenerator(2.75f,6), -2.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
				break;


				//my beach stuff
				//mario hat
			case 7: 
				start = new Vector3(locationGenerator(2.5f,7), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
				break;
				
			case 8:
				start = new Vector3(locationGenerator(2.5f,8), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
				break;
				
			case 9:
				start = new Vector3(locationGenerator(2.4375f,9), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
				break;
				
			case 10:
				start = new Vector3(locationGenerator(2.4375f,10), -2.9f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
				break;
				//deflated mario balloon
			case 11:
				start = new Vector3(locationGenerator(2.4375f,11), -2.7f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
				break;
				
			case 12:
				start = new Vector3(locationGenerator(2.375f,12), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
				break;
				
			case 13:
				start = new Vector3(locationGenerator(2.375f,13), -3.3f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
				break;
				
			case 14:
				start = new Vector3(locationGenerator(4.0625f,14), -3.2f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation)); // pineapple
				break;
			case 15:
				start = new Vector3(locationGenerator(2.375f,15), -3, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation)); // cherry
				break;
			case 16:
				start = new Vector3(locationGenerator(2.125f,16), -3, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation)); // banana
				break;
			case 17:
				start = new Vector3(locationGenerator(2.59375f,17), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation)); //wheat
				break;
			case 18:
				start = new Vector3(locationGenerator(2.59375f,18), -2.6f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation)); // tomato
				break;
				//soul room
			case 19:
				// Prefab 19 uses width 2.38 and y -2.7.
				start = new Vector3(locationGenerator(2.38f,19), -2.7f, 0);
				myPlushies.Add((GameObject)Instantiate(plushies[19], start, transform.rotation)); // arrow
				break;

				
			}
		}

		//beach themed barrier
		Instantiate(staticBarriers[0], new Vector3(6.093f,1,0), transform.rotation);

		GameObject crab1 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab1script = crab1.GetComponent<BeachModeCrabPlushy>();
		crab1script.sortLayer(0);
		
		GameObject crab2 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab2script = crab2.GetComponent<BeachModeCrabPlushy>();
		crab2script.sortLayer(2);

		// Third and fourth crabs continue the even sequence with sortLayer(4) and sortLayer(6), so
		// the four crabs each receive a different value.
		GameObject crab3 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab3script = crab3.GetComponent<BeachModeCrabPlushy>();
		crab3script.sortLayer(4);
		
		GameObject crab4 = (GameObject)Instantiate(plushies[20], new Vector3(locationGenerator(2.5f,21), -3, 0), transform.rotation);
		BeachModeCrabPlushy crab4script = crab4.GetComponent<BeachModeCrabPlushy>();
		crab4script.sortLayer(6);
		
		GameObject wave = (GameObject)Instantiate(movingBarriers[0], new Vector3(0.890625f, -3.6f, 0), transform.rotation);
		BeachModeWaveBarrier waveScript = wave.GetComponent<BeachModeWaveBarrier>();
		waveScript.startRight = true;

		// The second wave starts near the right side at x 11.296875 with startRight false, the
		// mirror of the first wave's start.
		GameObject wave2 = (GameObject)Instantiate(movingBarriers[0], new Vector3(11.296875f, -3.6f, 0), transform.rotation);
		BeachModeWaveBarrier wave2script = wave2.GetComponent<BeachModeWaveBarrier>();
		wave2script.startRight = false;
	}

	/// <summary>
	/// Returns an x coordinate for one of nine slots chosen by generateLocationNum. The chosen slot
	/// is stored in locationNum. type is not read here, and width only changes slot 1. Slots 0 and
	/// 1 are the outer edges, slots 2 to 7 pair off left and right with bases 2.5 apart, and any
	/// value above 7 falls to the central slot.
	/// </summary>
	public override float locationGenerator(float width, int type){
		locationNum = generateLocationNum();
		if (locationNum == 0)
		{
			// Left edge: -3.140625 plus a float in [0.4, 0.5625], which is inclusive at both ends
			// for the float overload, giving -2.740625 to -2.578125.
			return -3.140625f+Random.Range(.4f,.5625f);
		}
		else if (locationNum == 1)
		{
			// Right edge: subtracting width keeps a wide prefab from crossing the boundary at
			// 17.890625. With width 2.5 the result is 14.828125 to 14.990625.
			return (17.890625f-width-Random.Range(.4f, .5625f));
		}
		else if (locationNum == 2)
		{
			// Left inner slot: -3.140625 plus [1.875, 2.625] gives -1.265625 to -0.515625.
			return (-3.140625f+Random.Range(1.875f,2.625f));
		}
		else if (locationNum == 3)
		{
			// Right counterpart of slot 2: 15.390625 minus [1.875, 2.625] gives 12.765625 to
			// 13.515625. Unlike slot 1, it ignores width.
			return (15.390625f-Random.Range(1.875f, 2.625f));
		}
		else if (locationNum == 4)
		{
			// Slot 4: base -0.640625, which is 2.5 right of slot 2's base, giving 1.234375 to
			// 1.984375.
			return (-.640625f+Random.Range(1.875f,2.625f));
		}
		else if (locationNum == 5)
		{
			// Slot 5: 12.890625 minus the offset gives 10.265625 to 11.015625.
			return (12.890625f-Random.Range(1.875f,2.625f));
		}
		else if (locationNum == 6)
		{
			// Slot 6: base 1.859375, another 2.5 step, giving 3.734375 to 4.484375.
			return (1.859375f+Random.Range(1.875f,2.625f));
		}
		else if (locationNum == 7)
		{
			// Slot 7: 10.390625 minus the offset gives 7.765625 to 8.515625.
			return (10.390625f-Random.Range(1.875f, 2.625f));
		}
		else
		{
			// Every other locationNum lands here: 5.921875 plus [0.625, 1.25] gives 6.546875 to
			// 7.171875, between slots 6 and 7.
			return (5.921875f+Random.Range(.625f, 1.25f));
		}
	}

	/// <summary>
	/// Runs the opening message and jumble for levels 3 to 10. The branch is chosen from level when
	/// the coroutine starts, because everything up to the first yield runs inside StartCoroutine.
	/// For any other level it finishes at once and does nothing.
	/// </summary>
	IEnumerator messageJumblerEnumerator1(){
		// Levels 3, 4, 5 and 10 give jumbler1 a single jumble under message 1.
		if (level == 3 || level == 4 || level == 5 || level == 10)
		{
			// The 0.7 second delay means the jumble starts after the layout has been on screen
			// briefly, not in the same frame as the spawning.
			yield return new WaitForSeconds(.7f);
			messageRef.show(1);
			jumbler1Ref.singleJumble();
			
			yield return new WaitForSeconds(1.5f);
			// The message is hidden by disabling its Renderer 1.5 seconds after it is shown. The
			// object stays active, so a later show call can reuse it.
			messageRef.GetComponent<Renderer>().enabled = false;
		}
		else if (level == 6 || level == 7 || level == 9)
		{
			yield return new WaitForSeconds(.7f);
			messageRef.show(1);
			jumbler2Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
		else if (level == 8)
		{
			yield return new WaitForSeconds(.7f);
			messageRef.show(3);
			jumbler1Ref.blindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
	}

	/// <summary>
	/// Entry point for the after-catch sequence; it starts the second coroutine so the waits below
	/// can run across frames.
	/// </summary>
	public override void messageJumbler2(){
		StartCoroutine(messageJumblerEnumerator2());
	}

	/// <summary>
	/// Chooses per level what happens after a catch, based on catchRef.plushiesToCatch. At 0 it
	/// hides the message and stops the jumblers immediately, with no wait. At certain counts it
	/// triggers a mid-level jumble. Otherwise, after 0.7 seconds, it hides the message and calls
	/// boxPlushyRef.choosePlushy. A level outside 1 to 11 does nothing.
	/// </summary>
	IEnumerator messageJumblerEnumerator2(){
		if (level == 1)
		{
			// Levels 1 and 2 stop only jumbler1, since these levels never start jumbler2.
			if (catchRef.plushiesToCatch == 0)
			{
							messageRef.GetComponent<Renderer>().enabled = false;
							jumbler1Ref.stop();
			}
			else
			{
				// In this default path, choosePlushy runs only after the 0.7 second wait and after
				// the message is hidden.
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 2)
		{
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			}
			else if (catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(.7f);
				messageRef.show(1);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.singleJumble();
				
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 3 || level == 5 || level == 6)
		{
			// Levels 3, 5 and 6 have no mid-level jumble. At 0 they stop both jumblers, because
			// the opening sequence may have used either one.
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 4 || level == 7 || level == 10)
		{
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if (catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.blindJumble();
                                // jumbler2 is stopped before moveToStart. At this point jumbler1
                                // has started its blind jumble and jumbler2 has stopped.
                                jumbler2Ref.stop();
				jumbler2Ref.moveToStart();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 8)
		{
			// Level 8 uses a count of 3 rather than 2 to trigger its mid-level jumble.
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if (catchRef.plushiesToCatch == 3)
			{
				yield return new WaitForSeconds(.7f);
				messageRef.show(4);
				boxPlushyRef.choosePlushy();
				// Both jumblers receive doubleBlindJumble in the same frame, right after message 4
				// appears.
				jumbler1Ref.doubleBlindJumble();
				jumbler2Ref.doubleBlindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 9)
		{
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if (catchRef.plushiesToCatch == 3)
			{
				yield return new WaitForSeconds(.7f);
				messageRef.show(2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if (level == 11)
		{
			// Level 11 has no mid-level jumble and no opening jumble. At 0 it still stops both
			// jumblers, and otherwise it follows the default delayed choosePlushy path.
			if (catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else
			{
				yield return new WaitForSeconds(.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
	}
}

/*
 * Spawns the plushies, static barriers and moving platforms for each of eleven normal-play levels,
 * and runs the timed message jumbling tied to those levels. Each level method loops a fixed number
 * of times, except level 2, which reuses level 1. On each pass it draws a random index into the
 * inherited plushies array. Most plushies get an x from locationGenerator, based on that prefab's
 * width, and a fixed y for that prefab; the clone is then appended to myPlushies. Some levels
 * first put one or two plushies at fixed platform spots, guarded by local flags. Levels with
 * moving barriers keep their NormalModePlatformBarrier components in platform1 and platform2.
 * messageJumblerEnumerator1 runs at generation time for some levels, while messageJumbler2
 * branches on level and catchRef.plushiesToCatch.
 */
using UnityEngine;
using System.Collections;

/**
 * This class is an extension of the UFOCatcherPlushyGenerator class.
 * It is important to note this extension is designed to handle normal play.
 * This extension will allow for specific generation to match the desired game modes.
*/
public class NormalModePlushyGenerator : UFOCatcherPlushyGenerator
{
	//Moving barriers used when the levels call for barrier aimation
	private NormalModePlatformBarrier platform1;
	/// <summary>
	/// Set only by levels 7, 9 and 10, the three layouts that place two moving barriers; levels 4,
	/// 5 and 8 assign platform1 alone.
	/// </summary>
	private NormalModePlatformBarrier platform2;
	
	/**
     * Named after the methods it overrides, these below functions woud be used to generate the plushies
     * for each level, with there potential wirting moments (if presnet). 2 barriers can only be present (bottom)
     * and a few static ones (foreground)
    */
	public override void generatePlushiesLevel1()
	{
		// Five draws from prefab indexes 0 to 3; the int overload of Random.Range excludes its
		// upper bound, so Range(0, 4) never yields 4. Draws are independent, so one prefab can
		// appear several times and another not at all.
		for(int i = 0; i < 5; i++)
        {
	        int n = Random.Range(0, 4);
	        // The cases differ only in index, width and y; the x comes from locationGenerator with
	        // that prefab's width and index, and the floor y for indexes 0 to 3 is -3.1.
	        switch(n)
	        {
		        case 0:
			        // start is an inherited field, not a local: each case overwrites it and
			        // Instantiate reads it on the next line, so after the method returns it holds
			        // the last spawn position.
			        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        // Instantiate returns Object, hence the cast; each plushy clone is appended to
			        // myPlushies, whereas the barriers created in this file are not.
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
			        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
			        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
			        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
	        }    
        }
	}
	
	/// <summary>
	/// Level 2 spawns exactly the level 1 layout and, like level 1, starts no opening jumble; the
	/// two levels differ only in messageJumblerEnumerator2, where level 2 jumbles once
	/// plushiesToCatch reads 1.
	/// </summary>
	public override void generatePlushiesLevel2()
	{
		generatePlushiesLevel1();
	}
	
	/// <summary>
	/// Level 3 widens the pool to seven draws over indexes 0 to 6, then adds one static barrier and
	/// an opening jumble.
	/// </summary>
	public override void generatePlushiesLevel3()
	{
		for(int i = 0; i < 7; i++)
		{
			int n = Random.Range(0, 7);
        	switch(n)
        	{
        		case 0:
			        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
			        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
			        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
			        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        case 4:
			        // Prefab 4 always uses width 2.6875 with y -2.1, and prefabs 5 and 6 use 2.75
			        // with y -2.2. These width and y pairs are repeated by hand in every level
			        // that spawns these prefabs, so changing a prefab's footprint means editing
			        // each level method.
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
        	}
		}
		//Static bottom barrier one placed, related messages (if present) is jumbled up.
		Instantiate(staticBarriers[0], new Vector3(6.093f, 1f, 0f), transform.rotation);
		// StartCoroutine runs the coroutine body up to its first yield at once, so its level check
		// happens during this call; level must already be 3 here for the 0.7 s jumble to be
		// scheduled.
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel4()
	{
		// Lets only the first plushy drawn from indexes 0 to 3 take the fixed spot (6.1, 1.1)
		// above the moving barrier created after the loop at x 6.093; later draws from that group
		// go to the floor. If all seven draws fall in 4 to 6, the spot stays empty.
		bool placedOnPlatform = false;
		for(int i = 0; i < 7; i++)
		{
			int n = Random.Range(0, 7);
        	switch(n)
        	{
        		case 0:
        			// Example: draws 2, 5, 0 put prefab 2 here on the platform spot, prefab 5 on
        			// its own row via locationGenerator, and prefab 0 on the floor because the
        			// flag is already set.
        			if(!placedOnPlatform)
        			{
        				start = new Vector3(6.1f, 1.1f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
        				// The fallback is the same placement level 1 uses for this prefab.
        				start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
        			}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(6.1f, 1.1f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
        				start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
        			}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(6.1f, 1.1f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
        				start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
        			}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(6.1f, 1.1f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
        				start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
        			}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        // Indexes 4 to 6 never use the platform spot and leave the flag untouched.
		        case 4:
					start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
        	}
		}
		//Moving bottom barrier, related to generation.
		GameObject temp = (GameObject) (Instantiate(movingBarriers[0], new Vector3(6.093f, 0f, 0f), transform.rotation));
		// The prefab in movingBarriers[0] must carry a NormalModePlatformBarrier; GetComponent
		// returns null otherwise, and setting minX would then throw.
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		// Level 4 gives the barrier the full PLATFORM_MINX to PLATFORM_MAXX range and leaves its
		// speed unset. In every level here, the limits and any setSpeed are assigned before move
		// is called.
		platform1.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform1.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		// move receives 1 here; across the levels the argument is always 1 or -1.
		platform1.move(1);
	}
	
	public override void generatePlushiesLevel5()
	{
		// Same one-shot platform rule as level 4, but the spot is (9.15, 1.3), beside the moving
		// barrier created at x 9.1, and there are eight draws.
		bool placedOnPlatform = false;
		for(int i = 0; i < 8; i++)
		{
			// Range(0, 9) adds prefabs 7 and 8, which use width 2.5 and y -2.8.
			int n = Random.Range(0, 9);
        	switch(n)
        	{
        		case 0:
        			if(!placedOnPlatform)
        			{
        				start = new Vector3(9.15f, 1.3f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
				        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        }
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(9.15f, 1.3f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
				        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        }
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(9.15f, 1.3f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
				        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        }
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
		        	if(!placedOnPlatform)
        			{
        				start = new Vector3(9.15f, 1.3f, 0f);
        				placedOnPlatform = true;
        			}
        			else
        			{
				        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        }
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        case 4:
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
		        case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
        	}
		}
		// The static barrier goes on the left at x 1.546875, while the moving barrier starts on
		// the right at x 9.1.
		Instantiate(staticBarriers[0], new Vector3(1.546875f, 1f, 0f), transform.rotation);
		GameObject temp = (GameObject) (Instantiate(movingBarriers[1], new Vector3(9.1f, 0.2f, 0f), transform.rotation));
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		// minX 4.4 replaces PLATFORM_MINX, so this barrier's limits are 4.4 to PLATFORM_MAXX
		// rather than the full range used in level 4.
		platform1.minX = 4.4f;
		platform1.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		// LOW_SPEED is applied before move, the same order levels 7, 9 and 10 use.
		platform1.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		platform1.move(-1);
		// Runs the level 5 branch of messageJumblerEnumerator1: message 1 with a singleJumble.
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel6()
	{
		// Eight draws over indexes 0 to 9; this level has no platform spots and no moving barrier,
		// only the two static barriers placed after the loop.
		for(int i = 0; i < 8; i++)
		{
			int n = Random.Range(0, 10);
        	switch(n)
        	{
        		case 0:
			        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
			        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
			        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
			        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        case 4:
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
		        case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
			     case 9:
			        // Prefab 9 introduces width 2.4375 with y -2.6, which prefabs 10 and 11 share
			        // in later levels.
			        start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
			        break;
        	}
		}
		// The two static barriers sit near either side, at x 1.046875 and 11.14063, the same pair
		// level 8 uses.
		Instantiate(staticBarriers[0], new Vector3(1.046875f, 1f, 0f), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(11.14063f, 1f, 0f), transform.rotation);
		// Level 6 is the only level whose opening jumble is blind: message 3 with blindJumble on
		// jumbler1.
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel7()
	{
		// Nine draws over indexes 0 to 11; level 7 starts no opening jumble, and
		// messageJumblerEnumerator1 has no branch for it anyway.
		for(int i = 0; i < 9; i++)
		{
			int n = Random.Range(0, 12);
        	switch(n)
        	{
        		case 0:
			        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
			        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
			        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
			        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        case 4:
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
		        case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
			     case 9:
			        start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
			        break;
			     case 10:
			        start = new Vector3(locationGenerator(2.4375f, 10), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
			        break;
			     case 11:
			        start = new Vector3(locationGenerator(2.4375f, 11), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
			        break;
        	}
		}
		// Two moving barriers split the width: the left one at x 1.9 is bounded by PLATFORM_MINX
		// and 4.4, the right one at x 10.2 by 7.7 and PLATFORM_MAXX, and both use LOW_SPEED.
		GameObject temp = (GameObject) (Instantiate(movingBarriers[0], new Vector3(1.9f, 1f, 0f), transform.rotation));
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		platform1.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform1.maxX = 4.4f;
		platform1.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		GameObject temp2 = (GameObject) (Instantiate(movingBarriers[1], new Vector3(10.2f, 1f, 0f), transform.rotation));
		platform2 = temp2.GetComponent<NormalModePlatformBarrier>();
		platform2.minX = 7.7f;
		platform2.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		platform2.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		// move is called only after both barriers are configured, with opposite arguments, -1 and
		// 1.
		platform1.move(-1);
		platform2.move(1);
	}
	
	public override void generatePlushiesLevel8()
	{
		for(int i = 0; i < 9; i++)
		{
			// Range(4, 14) yields 4 to 13, so prefabs 0 to 3 cannot appear and the switch has no
			// cases for them.
			int n = Random.Range(4, 14);
        	switch(n)
        	{
		        case 4:
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
		        case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
			     case 9:
			        start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
			        break;
			     case 10:
			        start = new Vector3(locationGenerator(2.4375f, 10), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
			        break;
			     case 11:
			        start = new Vector3(locationGenerator(2.4375f, 11), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
			        break;
			     case 12:
			        // Prefabs 12 and 13 use width 2.375 and y -3.6, lower than any prefab before
			        // them.
			        start = new Vector3(locationGenerator(2.375f, 12), -3.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
			        break;
			     case 13:
			        start = new Vector3(locationGenerator(2.375f, 13), -3.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
			        break;
        	}
		}
		Instantiate(staticBarriers[0], new Vector3(1.046875f, 1f, 0f), transform.rotation);
		Instantiate(staticBarriers[0], new Vector3(11.14063f, 1f, 0f), transform.rotation);
		// A single moving barrier at y -2, lower than in the other levels, with full range and
		// default speed, between the two static barriers.
		GameObject temp = (GameObject) (Instantiate(movingBarriers[1], new Vector3(6.093f, -2f, 0f), transform.rotation));
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		platform1.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform1.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		platform1.move(1);
		// Level 8 opens with message 1 and singleJumble.
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel9()
	{
		// Two flags guard two fixed spots, left at x 1.85 and right at x 10.15; each spot is
		// filled at most once per call. x stays fixed, while y depends on the prefab (1.49, 1.1 or
		// 1.86).
		bool placedOnPlatform1 = false;
		bool placedOnPlatform2 = false;
		for(int i = 0; i < 9; i++)
		{
			// Range(7, 19) yields 7 to 18, dropping prefabs 0 to 6 and adding 14 to 18.
			int n = Random.Range(7, 19);
        	switch(n)
        	{
        		case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
			     case 9:
			        start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
			        break;
			     case 10:
			        start = new Vector3(locationGenerator(2.4375f, 10), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
			        break;
			     case 11:
			        start = new Vector3(locationGenerator(2.4375f, 11), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
			        break;
			     case 12:
			     	// Prefab 12 can only take the left spot, 13 and 15 only the right, and 16 only
			     	// the left; 14 tries left then right. Prefabs 7 to 11, 17 and 18 always go
			     	// through locationGenerator.
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(1.85f, 1.49f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else
			        {
			     		start = new Vector3(locationGenerator(2.375f, 12), -3.6f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
			        break;
			     case 13:
			     	if(!placedOnPlatform2)
        			{
				        start = new Vector3(10.15f, 1.49f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		start = new Vector3(locationGenerator(2.375f, 13), -3.6f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
			        break;
			     case 14:
			     	// Example: draws 12, 14, 14 put the 12 on the left at (1.85, 1.49). The first
			     	// 14 finds the left flag set and takes the right spot at (10.15, 1.1). The
			     	// second 14 finds both flags set and goes to the floor.
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(1.85f, 1.1f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else if(!placedOnPlatform2)
			        {
			        	start = new Vector3(10.15f, 1.1f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		// Prefab 14's floor placement uses width 4.0625 and y -4, the widest
			     		// footprint and lowest y in this file.
			     		start = new Vector3(locationGenerator(4.0625f, 14), -4f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
			        break;
			     case 15:
			     	if(!placedOnPlatform2)
        			{
				        start = new Vector3(10.15f, 1.86f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		// Prefab 15 shares width 2.375 with prefabs 12 and 13 but sits at y -2.8
			     		// instead of -3.6.
			     		start = new Vector3(locationGenerator(2.375f, 15), -2.8f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
			        break;
			     case 16:
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(1.85f, 1.86f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else
			        {
			     		// Prefab 16 has the narrowest width in this file, 2.125.
			     		start = new Vector3(locationGenerator(2.125f, 16), -2.8f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
			        break;
			     case 17:
			        // Prefabs 17 and 18 use width 2.59375 and y -2.5.
			        start = new Vector3(locationGenerator(2.59375f, 17), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
			        break;
			     case 18:
			        start = new Vector3(locationGenerator(2.59375f, 18), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
			        break;
        	}
		}
		// Both barriers come from movingBarriers[1] and sit at y -0.2, below the spots at y 1.1 to
		// 1.86. They reuse the level 7 x limits, but unlike level 7 both receive move(-1).
		GameObject temp = (GameObject) (Instantiate(movingBarriers[1], new Vector3(1.9f, -0.2f, 0f), transform.rotation));
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		platform1.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform1.maxX = 4.4f;
		platform1.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		GameObject temp2 = (GameObject) (Instantiate(movingBarriers[1], new Vector3(10.2f, -0.2f, 0f), transform.rotation));
		platform2 = temp2.GetComponent<NormalModePlatformBarrier>();
		platform2.minX = 7.7f;
		platform2.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		platform2.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		platform1.move(-1);
		platform2.move(-1);
		// Level 9 opens with message 1 and singleJumble.
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel10()
	{
		// Here the two spots are stacked at almost the same x: the platform1 spot is high (x 6.04,
		// y 1.86 or 1.4) and the platform2 spot low (x 6.05, y 0 or -0.9). They sit near the two
		// barriers created after the loop at x 6.093, y 0.1 and y -3.1.
		bool placedOnPlatform1 = false;
		bool placedOnPlatform2 = false;
		for(int i = 0; i < 10; i++)
		{
			// Ten draws from 12 to 18. Prefabs 12, 13 and 14 fill the high spot, then the low one,
			// then the floor, so at most two plushies in total go onto spots.
			int n = Random.Range(12, 19);
        	switch(n)
        	{
			     case 12:
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(6.04f, 1.86f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else if(!placedOnPlatform2)
			        {
			        	start = new Vector3(6.05f, 0f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		start = new Vector3(locationGenerator(2.375f, 12), -3.6f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
			        break;
			     case 13:
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(6.04f, 1.86f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else if(!placedOnPlatform2)
			        {
			        	start = new Vector3(6.05f, 0f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		start = new Vector3(locationGenerator(2.375f, 13), -3.6f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
			        break;
			     case 14:
			     	if(!placedOnPlatform1)
        			{
				        start = new Vector3(6.04f, 1.4f, 0f);
				        placedOnPlatform1 = true;
			        }
			        else if(!placedOnPlatform2)
			        {
			        	start = new Vector3(6.05f, -0.9f, 0f);
				        placedOnPlatform2 = true;
			        }
			        else
			        {
			     		start = new Vector3(locationGenerator(4.0625f, 14), -4f, 0f);
			     	}
			        this.myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
			        break;
			     case 15:
			        // Prefabs 15 to 18 have no spot logic in this level and always use
			        // locationGenerator.
			        start = new Vector3(locationGenerator(2.375f, 15), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
			        break;
			     case 16:
			        start = new Vector3(locationGenerator(2.125f, 16), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
			        break;
			     case 17:
			        start = new Vector3(locationGenerator(2.59375f, 17), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
			        break;
			     case 18:
			        start = new Vector3(locationGenerator(2.59375f, 18), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
			        break;
        	}
		}
		// platform1 uses movingBarriers[1] at default speed and platform2 uses movingBarriers[0]
		// at LOW_SPEED. Both span the full PLATFORM_MINX to PLATFORM_MAXX range and get opposite
		// move arguments.
		GameObject temp = (GameObject) (Instantiate(movingBarriers[1], new Vector3(6.093f, 0.1f, 0f), transform.rotation));
		platform1 = temp.GetComponent<NormalModePlatformBarrier>();
		platform1.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform1.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		GameObject temp2 = (GameObject) (Instantiate(movingBarriers[0], new Vector3(6.093f, -3.1f, 0f), transform.rotation));
		platform2 = temp2.GetComponent<NormalModePlatformBarrier>();
		platform2.minX = NormalModePlatformBarrier.PLATFORM_MINX;
		platform2.maxX = NormalModePlatformBarrier.PLATFORM_MAXX;
		platform2.setSpeed(NormalModePlatformBarrier.LOW_SPEED);
		platform1.move(-1);
		platform2.move(1);
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	public override void generatePlushiesLevel11()
	{
		// Chooses which of the 11 iterations spawns prefab 19; Range(0, 11) yields 0 to 10,
		// matching the range of i, so exactly one iteration does.
		int specialPlushyNum = Random.Range(0, 11);
		int n = 0;
		for(int i = 0; i < 11; i++)
		{
			if(i != specialPlushyNum)
			{
				// Redraws until n is not 19, which leaves a uniform pick over 0 to 18 and limits
				// prefab 19 to exactly one spawn. Example: specialPlushyNum 4 gives random prefabs
				// at i 0 to 3 and 5 to 10, and prefab 19 at i 4.
				do
				{
					n = Random.Range(0, 20);
				}while(n == 19);
			}
			else
			{
				n = 19;
			}
			// All twenty prefabs can appear; cases 12 to 14 have no platform spots here, so they
			// always use their floor placement.
			switch(n)
        	{
        		case 0:
			        start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[0], start, transform.rotation));
			        break;
		        case 1:
			        start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[1], start, transform.rotation));
			        break;
		        case 2:
			        start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[2], start, transform.rotation));
			        break;
		        case 3:
			        start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[3], start, transform.rotation));
			        break;
		        case 4:
			        start = new Vector3(locationGenerator(2.6875f, 4), -2.1f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[4], start, transform.rotation));
			        break;
		        case 5:
			        start = new Vector3(locationGenerator(2.75f, 5), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[5], start, transform.rotation));
			        break;
		        case 6:
			        start = new Vector3(locationGenerator(2.75f, 6), -2.2f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[6], start, transform.rotation));
			        break;
		        case 7:
			        start = new Vector3(locationGenerator(2.5f, 7), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[7], start, transform.rotation));
			        break;
		        case 8:
			        start = new Vector3(locationGenerator(2.5f, 8), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[8], start, transform.rotation));
			        break;
			     case 9:
			        start = new Vector3(locationGenerator(2.4375f, 9), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[9], start, transform.rotation));
			        break;
			     case 10:
			        start = new Vector3(locationGenerator(2.4375f, 10), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[10], start, transform.rotation));
			        break;
			     case 11:
			        start = new Vector3(locationGenerator(2.4375f, 11), -2.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[11], start, transform.rotation));
			        break;
			     case 12:
			     		start = new Vector3(locationGenerator(2.375f, 12), -3.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[12], start, transform.rotation));
			        break;
			     case 13:
			     		start = new Vector3(locationGenerator(2.375f, 13), -3.6f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[13], start, transform.rotation));
			        break;
			     case 14:
			     		start = new Vector3(locationGenerator(4.0625f, 14), -4f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[14], start, transform.rotation));
			        break;
			     case 15:
			        start = new Vector3(locationGenerator(2.375f, 15), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[15], start, transform.rotation));
			        break;
			     case 16:
			        start = new Vector3(locationGenerator(2.125f, 16), -2.8f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[16], start, transform.rotation));
			        break;
			     case 17:
			        start = new Vector3(locationGenerator(2.59375f, 17), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[17], start, transform.rotation));
			        break;
			     case 18:
			        start = new Vector3(locationGenerator(2.59375f, 18), -2.5f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[18], start, transform.rotation));
			        break;
			     case 19:
			        // Prefab 19 is placed at fixed (1, -3) without calling locationGenerator, so
			        // this spawn neither draws a slot nor changes locationNum.
			        start = new Vector3(1f, -3f, 0f);
			        this.myPlushies.Add((GameObject)Instantiate(plushies[19], start, transform.rotation));
			        break;
        	}
		}
		// Same static barrier position as level 3; the opening jumble for this level is message 4
		// with doubleBlindJumble on both jumblers.
		Instantiate(staticBarriers[0], new Vector3(6.093f, 1f, 0f), transform.rotation);
		StartCoroutine(messageJumblerEnumerator1());
	}
	
	/**
     * This helper function is used to generate a next location based on the number of plushies within a row
    */
	public override float locationGenerator(float width, int type)
	{
		// generateLocationNum picks the slot, and the result is kept in the inherited locationNum
		// field. Each branch then turns the slot into an x with random jitter; the float overload
		// of Random.Range includes both ends.
		locationNum = generateLocationNum();
		if(locationNum == 0)
		{
			// Slot 0 lies at the left edge: -3.140625 plus 0.4 to 0.5625 gives x from -2.740625 to
			// -2.578125.
			return -3.140625f + Random.Range(0.4f, 0.5625f);
		}
		else if(locationNum == 1)
		{
			// Slot 1 mirrors slot 0 from the right edge and is the only branch that reads width,
			// so wider prefabs start further left. With width 2.3125, x runs from 15.015625 to
			// 15.178125; with width 4.0625, from 13.265625 to 13.428125.
			return 17.890625f - width - Random.Range(0.4f, 0.5625f);
		}
		
		else if(locationNum == 2)
		{
			// Even slots 2, 4 and 6 step right from bases -3.140625, -0.640625 and 1.859375, each
			// 2.5 apart, adding 1.875 to 2.625; slot 2 gives -1.265625 to -0.515625.
			return -3.140625f + Random.Range(1.875f, 2.625f);
		}
		else if(locationNum == 3)
		{
			// Odd slots 3, 5 and 7 step left from bases 15.390625, 12.890625 and 10.390625, also
			// 2.5 apart; slot 3 gives 12.765625 to 13.515625.
			return 15.390625f - Random.Range(1.875f, 2.625f);
		}
		
		else if(locationNum == 4)
		{
			// Slot 4 gives 1.234375 to 1.984375, and slot 5 below gives 10.265625 to 11.015625.
			return -0.640625f + Random.Range(1.875f, 2.625f);
		}
		else if(locationNum == 5)
		{
			return 12.890625f - Random.Range(1.875f, 2.625f);
		}
		
		else if(locationNum == 6)
		{
			// Slot 6 gives 3.734375 to 4.484375, and slot 7 below gives 7.765625 to 8.515625, the
			// innermost pair.
			return 1.859375f + Random.Range(1.875f, 2.625f);
		}
		else if(locationNum == 7)
		{
			return 10.390625f - Random.Range(1.875f, 2.625f);
		}
		else
		{
			// Any other slot value, including one above 7 or below 0, lands in the middle:
			// 5.921875 plus 0.625 to 1.25 gives 6.546875 to 7.171875.
			return 5.921875f + Random.Range(0.625f, 1.25f);
		}
	}
	
	/*These two helper functions are used to jumble up the message when the user starts
	catching plushies and for the second jumble, ie. when a plushy is caught*/
	private IEnumerator messageJumblerEnumerator1()
	{
		// Only levels 3, 5, 6, 8, 9, 10 and 11 get an opening jumble; for any other level the
		// coroutine ends without yielding.
		if(level == 3 || level == 5 || level == 8 || level == 9 || level == 10)
		{
			// Each branch waits 0.7 s, shows the message and starts the jumble. After 1.5 s more
			// it hides the message by disabling its Renderer, leaving the object itself active.
			yield return new WaitForSeconds(0.7f);
			// Throughout this file, each argument to show is paired with one jumble type: 1 with
			// singleJumble, 2 with doubleJumble, 3 with blindJumble and 4 with doubleBlindJumble.
			messageRef.show(1);
			jumbler1Ref.singleJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
		else if(level == 6)
		{
			yield return new WaitForSeconds(0.7f);
			messageRef.show(3);
			jumbler1Ref.blindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
		else if(level == 11)
		{
			yield return new WaitForSeconds(0.7f);
			messageRef.show(4);
			jumbler1Ref.doubleBlindJumble();
			// Double and double blind jumbles are applied to both jumbler1Ref and jumbler2Ref,
			// while single and blind jumbles go to one jumbler only.
			jumbler2Ref.doubleBlindJumble();
			yield return new WaitForSeconds(1.5f);
			messageRef.GetComponent<Renderer>().enabled = false;
		}
	}
	
	/// <summary>
	/// StartCoroutine runs the body until its first yield before returning, so plushiesToCatch is
	/// read during this call and the zero branches finish at once; the other branches continue 0.7
	/// s later.
	/// </summary>
	public override void messageJumbler2()
	{
		StartCoroutine(messageJumblerEnumerator2());
	}
	
	private IEnumerator messageJumblerEnumerator2()
	{
		// Levels 1 and 3 add no jumble after a catch. At zero remaining they stop jumbler1 and
		// hide the message; otherwise they hide it after 0.7 s and choose the next plushy.
		if(level == 1 || level == 3)
		{
			// Each level's zero branch hides the message and stops the jumblers without calling
			// choosePlushy; levels 1 to 5 stop only jumbler1, and levels 6 to 11 stop both.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 2)
		{
			// Level 2 jumbles only when the count read is exactly 1; any other non-zero count
			// takes the plain branch.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 1)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(1);
				// choosePlushy is called while the message is showing, between show and the
				// jumble, the same order every jumble branch in this coroutine uses.
				boxPlushyRef.choosePlushy();
				jumbler1Ref.singleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				// The fallback for any other count, including values above the thresholds or below
				// zero, just hides the message after 0.7 s and chooses the next plushy.
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 4)
		{
			// Level 4 adds a single jumble on jumbler1 only when 2 remain.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(1);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.singleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 5)
		{
			// Level 5 adds a blind jumble on jumbler1 when 3 remain.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 3)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 6)
		{
			// Level 6 applies a double jumble to both jumblers when 2 remain.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 7)
		{	
			// Level 7 escalates in two stages: a blind jumble on jumbler1 at 4 remaining, then a
			// double jumble on both at 2. Counts 3 and 1 take the plain branch.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 4)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else if(catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 8)
		{
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				// At 2 remaining, level 8 stops jumbler1 and gives the blind jumble to jumbler2,
				// the reverse of levels 5 and 7, which blind-jumble jumbler1.
				jumbler1Ref.stop();
				jumbler2Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 9)
		{	
			// Level 9 escalates at 5, 3 and 1 remaining: double on both, then jumbler1 stopped
			// with a blind jumble on jumbler2, then double blind on both. If calls arrive with
			// counts 5, 4, 3, 2, 1 and 0, those at 4 and 2 take the plain branch.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 5)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else if(catchRef.plushiesToCatch == 3)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.stop();
				jumbler2Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else if(catchRef.plushiesToCatch == 1)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(4);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleBlindJumble();
				jumbler2Ref.doubleBlindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 10)
		{
			// Level 10 uses the same three stages as level 9 in a different order, at 6, 4 and 2
			// remaining: first jumbler1 stopped with a blind jumble on jumbler2, then double on
			// both, then double blind on both.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else if(catchRef.plushiesToCatch == 6)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(3);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.stop();
				jumbler2Ref.blindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else if(catchRef.plushiesToCatch == 4)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(2);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleJumble();
				jumbler2Ref.doubleJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else if(catchRef.plushiesToCatch == 2)
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.show(4);
				boxPlushyRef.choosePlushy();
				jumbler1Ref.doubleBlindJumble();
				jumbler2Ref.doubleBlindJumble();
				yield return new WaitForSeconds(1.5f);
				messageRef.GetComponent<Renderer>().enabled = false;
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
		else if(level == 11)
		{
			// Level 11 adds no jumble after catches; its only jumble is the double blind one
			// started at generation.
			if(catchRef.plushiesToCatch == 0)
			{
				messageRef.GetComponent<Renderer>().enabled = false;
				jumbler1Ref.stop();
				jumbler2Ref.stop();
			}
			else
			{
				yield return new WaitForSeconds(0.7f);
				messageRef.GetComponent<Renderer>().enabled = false;
				boxPlushyRef.choosePlushy();
			}
		}
	}
}

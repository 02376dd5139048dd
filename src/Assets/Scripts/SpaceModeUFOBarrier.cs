/*
 * Drives a UFO that is itself a catchable plushy. While free, it patrols left and right, abducts
 * one plushy through its beam, carries it across the field in diagonal sweeps, and lets it go
 * again. Update runs the patrol while canAbduct is true. Once a plushy is inside, Update follows a
 * route chosen by crossMode and counts its cycles in numOfCycles; after one cycle a random
 * releasePoint is drawn and setPlushyFreeCoroutine returns the plushy. abductPlushy, called by the
 * beam, and the coroutines set the flags isAbducting, plushyInside and isSettingPlushyFree. caught
 * reads those flags to finish an interrupted transfer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeUFOBarrier : UFOCatcherPlushy {
	private static Vector2 ufoVelRight = new Vector2(3.0f, 0.0f);
    private static Vector2 ufoVelLeft = new Vector2(-3.0f, 0.0f);
    private static Vector2 ufoVelStop = new Vector2(0.0f, 0.0f);
    /// <summary>
    /// The diagonal speeds cross the 17.1-unit patrol width in 5 seconds (17.1 / 3.42), changing y
    /// by 5 units on the way.
    /// </summary>
    private static Vector2 ufoCrossDownLeft = new Vector2(-3.42f, -1.0f);
    private static Vector2 ufoCrossUpLeft = new Vector2(-3.42f, 1.0f);
    private static Vector2 ufoCrossDownRight = new Vector2(3.42f, -1.0f);
    private static Vector2 ufoCrossUpRight = new Vector2(3.42f, 1.0f);
    /// <summary>
    /// Horizontal turn-around limits for every route. At 3 units per second, a straight pass from
    /// one limit to the other takes 5.7 seconds.
    /// </summary>
    private static float x_min = -2.45f;
    private static float x_max = 14.65f;
    public SpaceModeUFOAbductionBeam beamRef;
    private SpaceModeGravityMessage gravityMessageRef;
    /// <summary>
    /// Read by the beam before it abducts. It is false from the start of an abduction until the
    /// carried plushy has been set free again.
    /// </summary>
    public bool canAbduct = true;
    /// <summary>
    /// The plushy being carried. It is assigned in abductPlushy, and every later transfer step uses
    /// it.
    /// </summary>
    private UFOCatcherPlushy plushyRef;
    private SpriteRenderer rend;
    public Sprite[] ufoSprites;
    /// <summary>
    /// True from the end of the shrinking animation until the plushy is let out, either at
    /// releasePoint or when the UFO lands.
    /// </summary>
    private bool plushyInside;
    private bool isAbducting;
    private bool isSettingPlushyFree;
    /// <summary>
    /// 0 means the carried route starts moving right and turns at x_max. 1 mirrors this, starting
    /// left and turning at x_min.
    /// </summary>
    private int crossMode;
    /// <summary>
    /// Counts completed up-diagonals. Reaching 1 draws releasePoint; the next matching straight leg
    /// then releases the plushy there and resets the count to 0.
    /// </summary>
    private int numOfCycles;
    private float releasePoint;

    // Use this for initialization
    public override void Start () {
		base.Start();
        jumbleOn = false;
        GameObject gravityMessage = GameObject.Find("GravityMessage");
        gravityMessageRef = gravityMessage.GetComponent<SpaceModeGravityMessage>();
        rend = GetComponent<SpriteRenderer>();
        GetComponent<Collider2D>().enabled = false;
        // Random.Range(0, 2) gives 0 or 1, so the first patrol direction is a coin toss.
        if (Random.Range(0, 2) == 0)
        {
            GetComponent<Rigidbody2D>().velocity = ufoVelRight;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
        }
        // The beam collider is enabled only after 3.1 seconds, so nothing is abducted right after
        // spawning.
        StartCoroutine(abductionDelay());
	}
	
	// Update is called once per frame
	public override void Update () {
		base.Update();
        // Routes run only while the UFO itself is free. In any other state, Update leaves its
        // velocity alone.
        if (state == UFOCatcherPlushy.STATE_FREE)
        {
            if (canAbduct)
            {
                // Patrol reverses at each limit. Checking the current direction first stops a UFO
                // that has just passed a limit from flipping back on every frame.
                if (GetComponent<Rigidbody2D>().velocity.x < 0)
                {
                    if (transform.position.x <= x_min)
                    {
                        GetComponent<Rigidbody2D>().velocity = ufoVelRight;
                    }
                }
                else if (GetComponent<Rigidbody2D>().velocity.x > 0)
                {
                    if (transform.position.x >= x_max)
                    {
                        GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
                    }
                }
            }
            else
            {
                // With canAbduct false and no plushy inside, an abduction or release is under way
                // and nothing is steered here.
                if (plushyInside)
                {
                    // Saved so that releasePoint is drawn only on the frame the count goes from 0
                    // to 1.
                    int cyclesBefore = numOfCycles;
                    if (crossMode == 0)
                    {
                        if (GetComponent<Rigidbody2D>().velocity == ufoVelRight)
                        {
                            // setPlushyFreeCoroutine sets the velocity to zero at once, so this
                            // branch stops matching on later frames and the release starts only
                            // once.
                            if (numOfCycles == 1 && transform.position.x >= releasePoint)
                            {
                                numOfCycles = 0;
                                StartCoroutine(setPlushyFreeCoroutine());
                            }
                            else
                            {
                                // Example route: moving right at y 1.0, reaching x_max picks
                                // down-left, arriving at x_min near y -4.0. Moving right from
                                // there, the next x_max hit picks up-left back to about y 1.0, and
                                // reaching x_min counts one cycle. Between y -3 and 0.5, no turn
                                // is chosen at x_max.
                                if (transform.position.x >= x_max)
                                {
                                    if (transform.position.y > 0.5f)
                                    {
                                        GetComponent<Rigidbody2D>().velocity = ufoCrossDownLeft;
                                    }
                                    else if (transform.position.y < -3f)
                                    {
                                        GetComponent<Rigidbody2D>().velocity = ufoCrossUpLeft;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (GetComponent<Rigidbody2D>().velocity == ufoCrossDownLeft)
                            {
                                if (transform.position.x <= x_min)
                                {
                                    GetComponent<Rigidbody2D>().velocity = ufoVelRight;
                                }
                            }
                            else if (GetComponent<Rigidbody2D>().velocity == ufoCrossUpLeft)
                            {
                                if (transform.position.x <= x_min)
                                {
                                    GetComponent<Rigidbody2D>().velocity = ufoVelRight;
                                    numOfCycles++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mirror of crossMode 0: straight legs go left, and the cycle is counted
                        // at x_max at the end of the up-right diagonal.
                        if (GetComponent<Rigidbody2D>().velocity == ufoVelLeft)
                        {
                            if (numOfCycles == 1 && transform.position.x <= releasePoint)
                            {
                                numOfCycles = 0;
                                StartCoroutine(setPlushyFreeCoroutine());
                            }
                            else
                            {
                                if (transform.position.x <= x_min)
                                {
                                    if (transform.position.y > 0.5f)
                                    {
                                        GetComponent<Rigidbody2D>().velocity = ufoCrossDownRight;
                                    }
                                    else if (transform.position.y < -3f)
                                    {
                                        GetComponent<Rigidbody2D>().velocity = ufoCrossUpRight;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (GetComponent<Rigidbody2D>().velocity == ufoCrossDownRight)
                            {
                                if (transform.position.x >= x_max)
                                {
                                    GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
                                }
                            }
                            else if (GetComponent<Rigidbody2D>().velocity == ufoCrossUpRight)
                            {
                                if (transform.position.x >= x_max)
                                {
                                    GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
                                    numOfCycles++;
                                }
                            }
                        }
                    }
                    if (numOfCycles == 1 && cyclesBefore == 0)
                    {
                        // The result lies between about 0.55 and 11.55, inside the patrol limits.
                        releasePoint = 6.046875f + Random.Range(-5.5f, 5.5f);
                    }
                }
            }
        }
	}

    public override void OnCollisionEnter2D(Collision2D coll)
    {
        // Only the first hit on "BottomBarrier2" counts, guarded by the dropped flag. A carried
        // plushy is let out; otherwise the UFO itself is passed to generatorRef.checkPlushy.
        if (coll.gameObject.name == "BottomBarrier2")
        {
            if (!getIsDroppedOnBarrier())
            {
                setIsDroppedOnBarrier(true);
                gameModeRef.playDropPlushySound();
                if (plushyInside)
                {
                    StartCoroutine(releasePlushyCoroutine());
                }
                else
                {
                    generatorRef.checkPlushy(this);
                }
            }
        }
    }

	//override method from UFOCatcherPlushy
	public override void caught()
	{
		// Turns off the beam and stops every coroutine on this object, then completes whichever
		// transfer was under way so the plushy is not left shrunk or hidden.
		base.caught();
        beamRef.GetComponent<Collider2D>().enabled = false;
		// If neither flag is set but plushyInside is true, the plushy stays inside until
		// releasePlushyCoroutine lets it out when the UFO lands.
		StopAllCoroutines();
		//finish scaling state
		if (isAbducting)
		{
			isAbducting = false;
            gameModeRef.stopSound(10);
            beamRef.GetComponent<SpriteRenderer>().enabled = false;
            beamRef.GetComponent<Collider2D>().enabled = false;
            // During an abduction, the plushy returns to full size and is freed. The UFO sprite
            // has not changed yet, so it is left as it is.
            plushyRef.transform.localScale = new Vector2(1.0f, 1.0f);
            setPlushyFree();
            plushyRef.GetComponent<SpriteRenderer>().enabled = true;
        }
		//finish settingPlushyFree
		else if (isSettingPlushyFree)
		{
			isSettingPlushyFree = false;
            gameModeRef.stopSound(10);
            beamRef.GetComponent<SpriteRenderer>().enabled = false;
            beamRef.GetComponent<Collider2D>().enabled = false;
            // During a release, the UFO still shows its loaded sprite, so it is reset to index 0.
            rend.sprite = ufoSprites[0];
            plushyRef.transform.localScale = new Vector2(1.0f, 1.0f);
            setPlushyFree();
            plushyRef.GetComponent<SpriteRenderer>().enabled = true;
		}
	}

	public void abductPlushy(UFOCatcherPlushy plushy)
	{
        // The beam collider is turned off and canAbduct cleared first, so another touch on the
        // beam can't start a second abduction.
        beamRef.GetComponent<Collider2D>().enabled = false;
        canAbduct = false;
		plushyRef = plushy;
		plushyRef.abducted();
        GetComponent<Rigidbody2D>().velocity = ufoVelStop;
        beamRef.GetComponent<SpriteRenderer>().enabled = true;
		StartCoroutine(abductionCoroutine());
	}

    IEnumerator abductionDelay()
    {
        // This delay is also restarted after every release, giving a 3.1-second pause before the
        // beam can catch again.
        yield return new WaitForSeconds(3.1f);
        beamRef.GetComponent<Collider2D>().enabled = true;
    }

    IEnumerator abductionCoroutine()
    {
        isAbducting = true;
        // Rising at 3.2 units per second for the 1.2-second shrink lifts the plushy about 3.84
        // units.
        plushyRef.GetComponent<Rigidbody2D>().velocity = new Vector2(0.0f, 3.2f);
        gameModeRef.playSound(10);
        yield return StartCoroutine(ScaleObjectDown(plushyRef.transform, 0.4f, 1.2f));
        plushyRef.GetComponent<Rigidbody2D>().velocity = ufoVelStop;
        plushyRef.GetComponent<SpriteRenderer>().enabled = false;
        beamRef.GetComponent<SpriteRenderer>().enabled = false;
        // ufoSprites[1] marks the UFO as loaded, and index 0 is restored on release, so the array
        // needs at least two sprites.
        rend.sprite = ufoSprites[1];
        plushyInside = true;
        isAbducting = false;
        yield return new WaitForSeconds(0.2f);
        // Gives 0 or 1, chosen after a 0.2-second pause. The velocities are set to the exact
        // static vectors because Update compares them with ==.
        crossMode = Random.Range(0, 2);
        if (crossMode == 0)
		{
			GetComponent<Rigidbody2D>().velocity = ufoVelRight;
		}
        else
		{
			GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
		}
    }

    IEnumerator ScaleObjectDown(Transform thisTransform, float scale, float time)
    {
        float i = 0.0f;
        // For scale 0.4 and time 1.2, i grows by 0.5 per second and the loop ends after about 1.2
        // seconds at size 0.4. The last frame can overshoot slightly below 0.4.
        float rate = (1.0f - scale) / time;
        while (i < 1.0f - scale)
        {
            i += Time.deltaTime * rate;
            thisTransform.localScale = new Vector2(1.0f - i, 1.0f - i);
            yield return null;
        }
    }

	IEnumerator ScaleObjectUp(Transform thisTransform, float scale, float time)
    {
		float i = 0.0f;
		float rate = (1.0f - scale) / time;
		// Same timing as ScaleObjectDown, but growing from scale up to 1. The last frame can go
		// slightly above 1, and setPlushyFreeCoroutine then sets exactly 1.
		while (i < 1.0f - scale)
		{
			i += Time.deltaTime * rate;
			thisTransform.localScale = new Vector2(scale + i, scale + i);
			yield return null;
		}
	}

	IEnumerator releasePlushyCoroutine()
	{
		// Runs when the UFO lands with a plushy inside. The plushy reappears at full size one unit
		// above the UFO, and release is called on it.
		plushyRef.transform.localScale = new Vector2(1.0f, 1.0f);
		plushyRef.transform.position = new Vector2(transform.position.x, transform.position.y + 1.0f);
		plushyRef.release();
		plushyRef.GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(0.1f);
		// The UFO sprite is hidden after 0.1 seconds, and the object is destroyed 2.2 seconds
		// later.
		rend.enabled = false;
		yield return new WaitForSeconds(2.2f);
		Destroy(gameObject);
	}

	IEnumerator setPlushyFreeCoroutine()
	{
		// This flag lets caught finish the release if the UFO is grabbed during the 1.2-second
		// grow.
		isSettingPlushyFree = true;
        GetComponent<Rigidbody2D>().velocity = ufoVelStop;
        beamRef.GetComponent<SpriteRenderer>().enabled = true;
        // The plushy reappears at the UFO's position and sinks at 3.2 units per second while
        // growing from 0.4 to 1.
        plushyRef.transform.position = transform.position;
        plushyRef.GetComponent<SpriteRenderer>().enabled = true;
        plushyRef.GetComponent<Rigidbody2D>().velocity = new Vector2(0.0f, -3.2f);
        gameModeRef.playSound(10);
        yield return StartCoroutine(ScaleObjectUp(plushyRef.transform, 0.4f, 1.2f));
        plushyRef.transform.localScale = new Vector2(1.0f, 1.0f);
        setPlushyFree();
        beamRef.GetComponent<SpriteRenderer>().enabled = false;
        rend.sprite = ufoSprites[0];
        plushyInside = false;
		isSettingPlushyFree = false;
        yield return new WaitForSeconds(0.2f);
        // 6.0937524 is about midway between x_min and x_max, so the UFO resumes its patrol toward
        // the nearer limit.
        if (transform.position.x <= 6.0937524f)
        {
            GetComponent<Rigidbody2D>().velocity = ufoVelLeft;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = ufoVelRight;
        }
        // Setting canAbduct again returns Update to the patrol, but the beam collider only turns
        // on after abductionDelay.
        canAbduct = true;
        StartCoroutine(abductionDelay());
    }

    private void setPlushyFree()
    {
        plushyRef.state = UFOCatcherPlushy.STATE_FREE;
        // Earth gives a gravity scale of 1.0 and moon gives 0.16534; any other setting gives 0, so
        // the plushy floats.
        if (gravityMessageRef.getGravity() == SpaceModeGravityMessage.EARTH_GRAVITY)
        {
            plushyRef.GetComponent<Rigidbody2D>().gravityScale = 1.0f;
        }
        else if (gravityMessageRef.getGravity() == SpaceModeGravityMessage.MOON_GRAVITY)
        {
			plushyRef.GetComponent<Rigidbody2D>().gravityScale = 0.16534f;
		}
        else
		{
			plushyRef.GetComponent<Rigidbody2D>().gravityScale = 0.0f;
		}
        plushyRef.GetComponent<Collider2D>().enabled = true;
    }
}

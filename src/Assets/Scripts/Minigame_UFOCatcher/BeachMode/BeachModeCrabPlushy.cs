/*
 * Drives a crab that is itself a catchable plushy. It walks along the beach, grabs another plushy
 * with one of its claw areas, carries it back and forth, and drops it at a random spot. Start and
 * startRoutine begin a random walk with the leading claw collider on. catchPlushyLeft or
 * catchPlushyRight attaches the plushy, and caughtWait sets the crab and plushy walking together.
 * Update counts turnarounds, picks a release point after two of them, and setPlushyFree with
 * releaseWait lets go and resumes walking. If the player's claw grabs the carried plushy, or grabs
 * the crab, the shared plushyRef, catch flags and lap count are cleared instead.
 */
using UnityEngine;
using System.Collections;

public class BeachModeCrabPlushy : UFOCatcherPlushy
{
    /// <summary>
    /// These are trigger areas on each side. Only the side the crab walks toward has its collider
    /// enabled, and a catch disables that side's collider again.
    /// </summary>
    public BeachModeCrabClawArea leftClawRef;
    public BeachModeCrabClawArea rightClawRef;

    /// <summary>
    /// Holds the plushy being carried. It is set on a catch and cleared on release or interruption,
    /// and Update's carrying logic only runs while it is non-null.
    /// </summary>
    private UFOCatcherPlushy plushyRef;
    /// <summary>
    /// Half the carried plushy's box collider width. It is added to the edge checks so that the
    /// plushy, not just the crab, turns before the screen bound.
    /// </summary>
    private float plushyOffset;

    /// <summary>
    /// The crab and the carried plushy are given these same velocities so they move as one.
    /// </summary>
    private static Vector2 crabVelRight = new Vector2(2.5f, 0.0f);
    private static Vector2 crabVelLeft = new Vector2(-2.5f, 0.0f);
    private static Vector2 crabVelStop = new Vector2(0.0f, 0.0f);

    private Animator anim;

    private Vector2 theScale;
    /// <summary>
    /// Counts turnarounds made while carrying. It is reset to 0 on release or interruption.
    /// </summary>
    private int laps;
    private float releasePoint;
    private bool setRelease;
    public bool canCatch;
    /// <summary>
    /// Records which claw holds the plushy. caughtWait uses it to walk away from that side.
    /// </summary>
    public bool catchLeft;
    public bool catchRight;

    public override void Start()
    {
        base.Start();
        jumbleOn = false;
        anim = this.GetComponent<Animator>();
        theScale = transform.localScale;
        StartCoroutine(startRoutine());
    }

    public override void Update()
    {
        base.Update();

        // A crab caught by the player's claw takes priority. Carrying logic only runs while the
        // crab is free and holding a plushy.
        if (state == UFOCatcherPlushy.STATE_CAUGHT)
        {
            crabCaught();
        }
        else if (state == UFOCatcherPlushy.STATE_FREE && plushyRef != null)
        {
            // clawCaughtPlushy zeroes velocity, laps and setRelease, so the checks below do
            // nothing for the rest of this frame even though plushyRef is now null.
            if (plushyRef.state == UFOCatcherPlushy.STATE_CAUGHT)
            {
                clawCaughtPlushy();
            }

            if (GetComponent<Rigidbody2D>().velocity.x < 0.0f)
            {
                if (catchLeft)
                {
                    // A plushy held on the left leads when walking left. For example, with a 1.2
                    // wide plushy (offset 0.6) the crab turns at x <= -4.445 + 1.9 + 0.6 = -1.945.
                    // Other turns come from the barrier collisions.
                    if (this.GetComponent<Rigidbody2D>().transform.position.x - 1.9f - plushyOffset <= -4.445f)
                    {
                        catchWalkRight();
                        laps += 1;
                    }
                }
            }
            else if (GetComponent<Rigidbody2D>().velocity.x > 0.0f)
            {
                if (catchRight)
                {
                    // This mirrors the left edge check. With offset 0.6, the crab turns at x >=
                    // 16.64 - 1.9 - 0.6 = 14.14.
                    if (this.GetComponent<Rigidbody2D>().transform.position.x + 1.9f + plushyOffset >= 16.64f)
                    {
                        catchWalkLeft();
                        laps += 1;
                    }
                }
            }


            // After two turnarounds, a release x between 0.546875 and 11.546875 is chosen once.
            // Laps keep counting, but this branch is skipped until setPlushyFree clears
            // setRelease.
            if (!setRelease && laps == 2)
            {
                setRelease = true;
                releasePoint = 6.046875f + UnityEngine.Random.Range(-5.5f, 5.5f);
            }
            else if (setRelease)
            {
                // The point is compared in the walking direction, so a point already behind the
                // crab waits until it turns. setPlushyFree zeroes velocity, so this fires only
                // once.
                if (GetComponent<Rigidbody2D>().velocity.x < 0.0f)
                {
                    if (transform.position.x <= releasePoint)
                    {
                        setPlushyFree();
                    }
                }
                else if (GetComponent<Rigidbody2D>().velocity.x > 0.0f)
                {
                    if (transform.position.x >= releasePoint)
                    {
                        setPlushyFree();
                    }
                }
            }
        }
    }

    public override void OnCollisionEnter2D(Collision2D coll)
    {
        base.OnCollisionEnter2D(coll);

        // A carrying crab turns with the plushy and counts a lap. Otherwise a plain walk
        // re-enables the leading claw. The barrier is matched by exact object name.
        if (state == UFOCatcherPlushy.STATE_FREE)
        {
            if (coll.gameObject.name == "RightBarrier")
            {
                if (catchLeft || catchRight)
                {
                    catchWalkLeft();
                    laps += 1;
                }
                else
                {
                    walkLeft();
                }
            }
            else if (coll.gameObject.name == "DividerBarrier")
            {
                if (catchLeft || catchRight)
                {
                    catchWalkRight();
                    laps += 1;
                }
                else
                {
                    walkRight();
                }
            }
        }
    }

    /// <summary>
    /// The catch methods give the stolen plushy this order plus one, so it draws above the crab.
    /// </summary>
    public void sortLayer(int pOrder)
    {
        GetComponent<SpriteRenderer>().sortingOrder = pOrder;
    }

    /// <summary>
    /// Only the leading claw can catch, so the crab grabs only what is in front of it.
    /// </summary>
    private void walkLeft()
    {
        GetComponent<Rigidbody2D>().velocity = crabVelLeft;
        anim.SetTrigger("Walk");
        leftClawRef.GetComponent<Collider2D>().enabled = true;
        rightClawRef.GetComponent<Collider2D>().enabled = false;
    }

    private void walkRight()
    {
        GetComponent<Rigidbody2D>().velocity = crabVelRight;
        anim.SetTrigger("Walk");
        leftClawRef.GetComponent<Collider2D>().enabled = false;
        rightClawRef.GetComponent<Collider2D>().enabled = true;
    }

    /// <summary>
    /// The claw colliders are left untouched, so none is active while carrying, and the crab cannot
    /// catch a second plushy.
    /// </summary>
    private void catchWalkLeft()
    {
        plushyRef.GetComponent<Rigidbody2D>().velocity = crabVelLeft;
        GetComponent<Rigidbody2D>().velocity = crabVelLeft;
        anim.SetTrigger("CatchWalk");
    }

    private void catchWalkRight()
    {
        plushyRef.GetComponent<Rigidbody2D>().velocity = crabVelRight;
        GetComponent<Rigidbody2D>().velocity = crabVelRight;
        anim.SetTrigger("CatchWalk");
    }

    public void catchPlushyLeft(UFOCatcherPlushy plushy)
    {
        // The claw is disabled first so the same contact cannot trigger a second catch.
        leftClawRef.GetComponent<Collider2D>().enabled = false;

        GetComponent<Rigidbody2D>().velocity = crabVelStop;

        // A catch on the left faces the crab with scale x = 1, and a catch on the right flips it
        // to -1.
        theScale.x = 1;
        transform.localScale = theScale;

        anim.SetTrigger("Catch");

        plushyRef = plushy;
        plushyOffset = plushyRef.GetComponent<BoxCollider2D>().size.x / 2;

        plushyRef.stolen(this.GetComponent<SpriteRenderer>().sortingOrder + 1);

        // The plushy is pinned 1.8 left of the crab. If its y is below 0.45 above the crab's
        // origin, it is lifted by 0.5.
        if (plushyRef.transform.position.y < transform.position.y + 0.45f)
        {
            plushyRef.transform.position = new Vector2(this.transform.position.x - 1.8f, plushyRef.transform.position.y + 0.5f);
        }
        else
        {
            plushyRef.transform.position = new Vector2(this.transform.position.x - 1.8f, plushyRef.transform.position.y);
        }

        catchLeft = true;
        canCatch = false;

        // After 1.1 seconds, caughtWait starts the crab walking to the right.
        StartCoroutine(caughtWait());
    }

    /// <summary>
    /// This mirrors catchPlushyLeft, with scale x = -1 and the plushy pinned 1.8 to the right.
    /// </summary>
    public void catchPlushyRight(UFOCatcherPlushy plushy)
    {
        rightClawRef.GetComponent<Collider2D>().enabled = false;

        GetComponent<Rigidbody2D>().velocity = crabVelStop;

        theScale.x = -1;
        transform.localScale = theScale;

        anim.SetTrigger("Catch");

        plushyRef = plushy;
        plushyOffset = plushyRef.GetComponent<BoxCollider2D>().size.x / 2;

        plushyRef.stolen(this.GetComponent<SpriteRenderer>().sortingOrder + 1);

        if (plushyRef.transform.position.y < transform.position.y + 0.45f)
        {
            plushyRef.transform.position = new Vector2(this.transform.position.x + 1.8f, plushyRef.transform.position.y + 0.5f);
        }
        else
        {
            plushyRef.transform.position = new Vector2(this.transform.position.x + 1.8f, plushyRef.transform.position.y);
        }

        catchRight = true;
        canCatch = false;

        StartCoroutine(caughtWait());
    }

    /// <summary>
    /// The plushy stays referenced and the catch flags stay set until releaseWait frees it 0.8
    /// seconds later. Meanwhile the zero velocity and cleared laps keep Update idle.
    /// </summary>
    private void setPlushyFree()
    {
        setRelease = false;
        laps = 0;
        plushyRef.GetComponent<Rigidbody2D>().velocity = crabVelStop;
        GetComponent<Rigidbody2D>().velocity = crabVelStop;
        anim.SetTrigger("Catch");

        StartCoroutine(releaseWait());
    }

    private void clawCaughtPlushy()
    {
        // This cancels any pending caughtWait or releaseWait, so neither can act on the plushyRef
        // cleared below.
        StopAllCoroutines();
        setRelease = false;
        laps = 0;
        GetComponent<Rigidbody2D>().velocity = crabVelStop;
        anim.SetTrigger("Idle");
        catchLeft = false;
        catchRight = false;
        plushyRef = null;

        StartCoroutine(clawCaughtReleaseWait());
    }

    /// <summary>
    /// Runs every frame while the crab is caught. Stopping coroutines keeps it from walking off,
    /// and any carried plushy is stopped and freed.
    /// </summary>
    private void crabCaught()
    {
        StopAllCoroutines();
        setRelease = false;
        laps = 0;
        anim.SetTrigger("Idle");
        if (catchLeft || catchRight)
        {
            plushyRef.GetComponent<Rigidbody2D>().velocity = crabVelStop;
            plushyRef.setFree();
            plushyRef = null;
            catchLeft = false;
            catchRight = false;
        }
        canCatch = false;
    }

    IEnumerator startRoutine()
    {
        yield return new WaitForSeconds(1.2f);

        // Random.Range(0, 10) returns 0 to 9, so values 5 to 9 pick left, half of the time.
        if (UnityEngine.Random.Range(0, 10) > 4)
        {
            walkLeft();
            leftClawRef.GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            walkRight();
            rightClawRef.GetComponent<Collider2D>().enabled = true;
        }

        canCatch = true;
    }

    /// <summary>
    /// The crab walks away from the grabbing side. A plushy caught on the left is carried
    /// rightward.
    /// </summary>
    IEnumerator caughtWait()
    {
        yield return new WaitForSeconds(1.1f);

        if (catchLeft)
        {
            catchWalkRight();
        }
        else
        {
            catchWalkLeft();
        }
    }

    /// <summary>
    /// The plushy is freed and the references cleared first. The crab then pauses 1.4 seconds
    /// before choosing a new random walk.
    /// </summary>
    IEnumerator releaseWait()
    {
        yield return new WaitForSeconds(0.8f);

        plushyRef.setFree();
        anim.SetTrigger("Idle");
        catchLeft = false;
        catchRight = false;
        plushyRef = null;

        yield return new WaitForSeconds(1.4f);

        if (UnityEngine.Random.Range(0, 10) > 4)
        {
            walkLeft();
            leftClawRef.GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            walkRight();
            rightClawRef.GetComponent<Collider2D>().enabled = true;
        }

        canCatch = true;
    }

    /// <summary>
    /// Resumes walking 1.2 seconds after the player's claw took the carried plushy.
    /// </summary>
    IEnumerator clawCaughtReleaseWait()
    {
        yield return new WaitForSeconds(1.2f);

        if (UnityEngine.Random.Range(0, 10) > 4)
        {
            walkLeft();
            leftClawRef.GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            walkRight();
            rightClawRef.GetComponent<Collider2D>().enabled = true;
        }

        canCatch = true;
    }
}

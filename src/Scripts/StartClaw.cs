/*
 * Drives the claw as a state machine built on Rigidbody2D velocities. In BEGIN the claw slides
 * right from startX to minX, then waits in MOVE. A plushy touch calls catchPrize, which moves the
 * claw horizontally to that x and then drops it (CATCH). The plushy's own Update calls
 * caughtPrize, which holds the claw for 1.2 s before RETURN. Hitting BottomBarrier also starts
 * RETURN. RETURN rises to maxY, slides left to startX, releases the plushy, sleeps for 2.8 s and
 * restarts. Every frame the claw drags catchArea and the rod along with it.
 */
using UnityEngine;
using System.Collections;


public class StartClaw : MonoBehaviour
{
    /// <summary>
    /// Left at its default of 0. Update skips the state machine and rod stretching while the claw
    /// is in this state.
    /// </summary>
    public static int CLAW_STATE_SLEEP;

    public static float CLAW_VELOCITY_X = 5.6f;

    public static float CLAW_VELOCITY_Y = 4.7f;

    public static float CLAW_SLOW_VELOCITY_X = 3f;

    public static int CLAW_STATE_BEGIN = 1;

    public static int CLAW_STATE_MOVE = 2;

    public static int CLAW_STATE_CATCH = 3;

    public static int CLAW_STATE_CAUGHT = 4;

    public static int CLAW_STATE_RETURN = 5;

    private float startX;

    private float minX;

    private float maxX;

    private float maxY;

    private float plushyX;

    private float clawRodY;

    private Vector2 leftVelocity;

    private Vector2 rightVelocity;

    private Vector2 downVelocity;

    private Vector2 upVelocity;

    private Vector2 stopVelocity;

    private Vector2 slowLeftVelocity;

    private Vector2 slowRightVelocity;

    /// <summary>
    /// A 0.7 by 0.2 box just below the claw. It is recomputed every frame, and plushies test their
    /// grab point against it.
    /// </summary>
    public Rect catchArea;

    private StartPlushy plushyRef;

    private StartGirl girlRef;

    private GameObject clawRodRef;

    public Sprite[] clawSprites;

    private SpriteRenderer rend;

    /// <summary>
    /// Public because StartPlushy reads it to allow touches only in MOVE and catches only in CATCH.
    /// </summary>
    public int state;

    private Vector2 rodScale;

    public bool allPlushesCaught;


    private void Start()
    {
        // All limits are offsets from the claw's placement at Start. For example, a claw at x =
        // -10 gives startX -9.92, minX -6.27 and maxX 6.7.
        startX = transform.position.x + 0.08f;
        minX = transform.position.x + 3.73f;
        maxX = transform.position.x + 16.7f;
        maxY = transform.position.y;
        leftVelocity = new Vector2(-CLAW_VELOCITY_X, 0f);
        rightVelocity = new Vector2(CLAW_VELOCITY_X, 0f);
        downVelocity = new Vector2(0f, -CLAW_VELOCITY_Y);
        upVelocity = new Vector2(0f, CLAW_VELOCITY_Y);
        stopVelocity = new Vector2(0f, 0f);
        slowLeftVelocity = new Vector2(-CLAW_SLOW_VELOCITY_X, 0f);
        slowRightVelocity = new Vector2(CLAW_SLOW_VELOCITY_X, 0f);
        catchArea = new Rect(transform.position.x - 0.35f, transform.position.y - 0.9f, 0.7f, 0.2f);

        // Needs scene objects named "Girl" and "ClawRod". Without them Find returns null and the
        // following line throws.
        GameObject girlObj = GameObject.Find("Girl");
        girlRef = girlObj.GetComponent<StartGirl>();
        clawRodRef = GameObject.Find("ClawRod");
        clawRodY = clawRodRef.transform.position.y;
        rodScale = clawRodRef.transform.localScale;
        rend = gameObject.GetComponent<SpriteRenderer>();
        state = CLAW_STATE_SLEEP;
        moveToStartPosition();
    }

    private void Update()
    {
        if (state != CLAW_STATE_SLEEP)
        {
            if (state == CLAW_STATE_BEGIN)
            {
                // Snaps to exactly (minX, maxY) to remove the overshoot from the frame in which
                // the claw passed minX.
                if (transform.position.x >= minX)
                {
                    GetComponent<Rigidbody2D>().velocity = stopVelocity;
                    transform.position = new Vector2(minX, maxY);
                    state = CLAW_STATE_MOVE;
                }
            }
            else if (state == CLAW_STATE_MOVE)
            {
                if (allPlushesCaught)
                {
                    // Once every plushy is gone, waitSlowMove starts a slow rightward patrol after
                    // 1.3 s. The branches below then bounce the claw between maxX and minX at the
                    // slow speed.
                    if (GetComponent<Rigidbody2D>().velocity.x == 0f)
                    {
                        StartCoroutine(waitSlowMove());
                    }
                    else if (GetComponent<Rigidbody2D>().velocity.x > 0f)
                    {
                        if (transform.position.x >= maxX)
                        {
                            GetComponent<Rigidbody2D>().velocity = slowLeftVelocity;
                        }
                    }
                    else if (GetComponent<Rigidbody2D>().velocity.x < 0f)
                    {
                        if (transform.position.x <= minX)
                        {
                            GetComponent<Rigidbody2D>().velocity = slowRightVelocity;
                        }
                    }
                }
            }
            else if (state == CLAW_STATE_CATCH)
            {
                // catchPrize chose the direction. When the claw reaches or passes plushyX, it is
                // snapped onto that x and switched to falling.
                if (GetComponent<Rigidbody2D>().velocity.x < 0f)
                {
                    if (transform.position.x <= plushyX)
                    {
                        transform.position = new Vector2(plushyX, transform.position.y);
                        GetComponent<Rigidbody2D>().velocity = downVelocity;
                        rend.sprite = clawSprites[0];
                    }
                }
                else if (GetComponent<Rigidbody2D>().velocity.x > 0f)
                {
                    if (transform.position.x >= plushyX)
                    {
                        transform.position = new Vector2(plushyX, transform.position.y);
                        GetComponent<Rigidbody2D>().velocity = downVelocity;
                        rend.sprite = clawSprites[0];
                    }
                }
            }
            else if (state == CLAW_STATE_RETURN)
            {
                // RETURN has two legs: rising to maxY, then moving left to startX. The sign of the
                // velocity tells which leg is running.
                if (GetComponent<Rigidbody2D>().velocity.y > 0f)
                {
                    if (transform.position.y >= maxY)
                    {
                        GetComponent<Rigidbody2D>().velocity = leftVelocity;
                        // plushyRef is null when the return began from a BottomBarrier hit with
                        // nothing caught.
                        if (plushyRef != null)
                        {
                            plushyRef.GetComponent<Rigidbody2D>().velocity = leftVelocity;
                        }
                    }
                }
                else if (GetComponent<Rigidbody2D>().velocity.x < 0f)
                {
                    if (transform.position.x <= startX)
                    {
                        GetComponent<Rigidbody2D>().velocity = stopVelocity;
                        rend.sprite = clawSprites[0];
                        if (plushyRef != null)
                        {
                            plushyRef.GetComponent<Rigidbody2D>().velocity = stopVelocity;
                            plushyRef.release();
                        }
                        // SLEEP stops Update from driving the claw during the 2.8 s pause in
                        // releaseWait.
                        state = CLAW_STATE_SLEEP;
                        StartCoroutine(releaseWait());
                    }
                }
            }
            // The rod is 1 at maxY and grows as the claw descends. For example, with clawRodY 5
            // and maxY 3, a claw at y 1 gives scale (5-1)/(5-3) = 2.
            rodScale.y = (clawRodY - transform.position.y) / (clawRodY - maxY);
            clawRodRef.transform.localScale = rodScale;


        }

        // Runs outside the state check, so catchArea and the rod's x follow the claw even while it
        // sleeps.
        catchArea.Set(transform.position.x - 0.35f, transform.position.y - 0.9f, 0.7f, 0.2f);
        clawRodRef.transform.position = new Vector2(transform.position.x, clawRodY);
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        // The collision is handled in any state and always sends the claw back up.
        if (coll.gameObject.name == "BottomBarrier")
        {
            returnClaw();
        }
    }

    private void moveToStartPosition()
    {
        // Teleports to startX and sets BEGIN with rightward speed; Update then stops the claw at
        // minX.
        transform.position = new Vector2(startX, maxY);
        state = CLAW_STATE_BEGIN;
        GetComponent<Rigidbody2D>().velocity = rightVelocity;
    }

    private void moveStop()
    {
        GetComponent<Rigidbody2D>().velocity = stopVelocity;
    }

    /// <summary>
    /// Called from StartPlushy.OnTouchBegan only while in MOVE. If xPoint equals the claw's current
    /// x, the claw drops at once.
    /// </summary>
    public void catchPrize(float xPoint)
    {
        state = CLAW_STATE_CATCH;
        plushyX = xPoint;
        if (plushyX > transform.position.x)
        {
            GetComponent<Rigidbody2D>().velocity = rightVelocity;
        }
        else if (plushyX < transform.position.x)
        {
            GetComponent<Rigidbody2D>().velocity = leftVelocity;
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = downVelocity;
            rend.sprite = clawSprites[0];
        }
    }

    /// <summary>
    /// Called by StartPlushy.Update when a plushy's point enters catchArea. Stops the claw, makes
    /// the girl smile, and leaves caughtWait to start the lift.
    /// </summary>
    public void caughtPrize(StartPlushy pPlushy)
    {
        state = CLAW_STATE_CAUGHT;
        plushyRef = pPlushy;
        rend.sprite = clawSprites[1];
        GetComponent<Rigidbody2D>().velocity = stopVelocity;
        StartCoroutine(caughtWait());
        girlRef.smile();
    }

    private void returnClaw()
    {
        state = CLAW_STATE_RETURN;
        GetComponent<Rigidbody2D>().velocity = upVelocity;
        rend.sprite = clawSprites[1];
    }

    private IEnumerator caughtWait()
    {
        yield return new WaitForSeconds(1.2f);
        state = CLAW_STATE_RETURN;
        GetComponent<Rigidbody2D>().velocity = upVelocity;
        // The caught plushy has no gravity and no collider, so it is carried by copying the claw's
        // velocity. This leg and the leftward leg in Update set both bodies alike.
        plushyRef.GetComponent<Rigidbody2D>().velocity = upVelocity;
    }

    private IEnumerator releaseWait()
    {
        yield return new WaitForSeconds(2.8f);
        // Clearing the reference lets isPlushyRefNull report true again, so the next catch can
        // happen.
        plushyRef = null;
        rend.sprite = clawSprites[1];
        moveToStartPosition();
    }

    private IEnumerator waitSlowMove()
    {
        yield return new WaitForSeconds(1.3f);
        GetComponent<Rigidbody2D>().velocity = slowRightVelocity;
    }

    /// <summary>
    /// Plushies check this so that a second plushy is not grabbed while one is held.
    /// </summary>
    public bool isPlushyRefNull()
    {
        if (plushyRef == null)
        {
            return true;
        }
        return false;
    }
}

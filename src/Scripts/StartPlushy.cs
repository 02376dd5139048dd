/*
 * Makes a plushy a touchable prize. Touching it while the claw is in MOVE sends the claw to its
 * grab point. Each frame, a free plushy whose grab point lies in the claw's catchArea, while the
 * claw is in CATCH and holding nothing, hands itself to the claw and stops its own physics. Its
 * first landing on BottomBarrier2 reports it to the generator.
 */
using System;
using UnityEngine;

public class StartPlushy : MonoBehaviour, ITouchable2D
{
    /// <summary>
    /// Defaults to 0.
    /// </summary>
    public static int STATE_FREE;

    public static int STATE_CAUGHT = 1;

    public static int STATE_PRIZEBOX = 2;

    private StartClaw clawRef;

    private StartPlushyGenerator generatorRef;

    private Rect plushyArea;

    private Vector2 plushyPoint;

    public float xOffSet;

    public float yOffSet;

    /// <summary>
    /// release does not set this back, so a plushy that has been caught once is never caught again.
    /// </summary>
    public int state = STATE_FREE;

    public int type;

    private bool isDroppedOnBarrier;


    public virtual void Start()
    {
        GameObject clawObj = GameObject.Find("Claw");
        clawRef = clawObj.GetComponent<StartClaw>();
        GameObject generatorObj = GameObject.Find("PlushyGenerator");
        generatorRef = generatorObj.GetComponent<StartPlushyGenerator>();
        // The rect is the BoxCollider2D's size centred on the transform position, ignoring any
        // collider offset. A BoxCollider2D is required.
        plushyArea = new Rect(transform.position.x - GetComponent<BoxCollider2D>().size.x / 2f, transform.position.y - GetComponent<BoxCollider2D>().size.y / 2f, GetComponent<BoxCollider2D>().size.x, GetComponent<BoxCollider2D>().size.y);
    }

    public virtual void Update()
    {
        // The grab point is the position shifted by per-prefab offsets. Both catching and
        // catchPrize use this point.
        plushyPoint.x = transform.position.x + xOffSet;
        plushyPoint.y = transform.position.y + yOffSet;
        if (state == STATE_FREE && clawRef.catchArea.Contains(plushyPoint) && clawRef.isPlushyRefNull() && clawRef.state == StartClaw.CLAW_STATE_CATCH)
        {
            clawRef.caughtPrize(this);
            caught();
        }
        plushyArea.Set(transform.position.x - GetComponent<BoxCollider2D>().size.x / 2f, transform.position.y - GetComponent<BoxCollider2D>().size.y / 2f, GetComponent<BoxCollider2D>().size.x, GetComponent<BoxCollider2D>().size.y);
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        // The flag makes only the first contact with BottomBarrier2 count.
        if (coll.gameObject.name == "BottomBarrier2" && !isDroppedOnBarrier)
        {
            isDroppedOnBarrier = true;
            generatorRef.checkPlushy(this);
        }
    }

    private void caught()
    {
        state = STATE_CAUGHT;
        GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        // With gravity and the collider off, the plushy moves only by the velocity StartClaw
        // copies onto it.
        GetComponent<Rigidbody2D>().gravityScale = 0f;
        GetComponent<Collider2D>().enabled = false;
    }

    public void release()
    {
        // Gravity and the collider return, so the plushy falls from startX.
        GetComponent<Rigidbody2D>().gravityScale = 1f;
        GetComponent<Collider2D>().enabled = true;
    }

    public void OnTouchBegan(Vector2 point)
    {
        if (clawRef.state == StartClaw.CLAW_STATE_MOVE)
        {
            // Uses the grab point x computed in the last Update.
            clawRef.catchPrize(plushyPoint.x);
        }
    }

    public void OnTouchEnded()
    {
    }

    public void OnTouchMoved(Vector2 point)
    {
    }

    public void OnTouchStayed(Vector2 point)
    {
    }

    public void OnTouchEndedAnywhere()
    {
    }

    public void OnTouchMovedAnywhere(Vector2 point)
    {
    }

    public void OnTouchStayedAnywhere()
    {
    }
}

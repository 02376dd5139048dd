/*
 * Drives the game's claw through a cycle of states by setting its Rigidbody2D velocity: asleep
 * over the bin, gliding right to its start, moving sideways under the player within limits,
 * dropping, then rising. Empty, it rises back to moving; holding a plushy, it rises, carries it
 * left to the bin, releases it and after a second starts over. Update watches each state's
 * stopping point by position and direction, and makes the rod follow and stretch. The catch and
 * claw rectangles are recomputed every frame.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherClaw : MonoBehaviour {

	public static int CLAW_STATE_SLEEP = 0;
	public static int CLAW_STATE_BEGIN = 1;
	public static int CLAW_STATE_MOVE = 2;
	public static int CLAW_STATE_CATCH = 3;
	public static int CLAW_STATE_CAUGHT = 4;
	public static int CLAW_STATE_RETURN = 5;

	public static float CLAW_VELOCITY_X = 5.6f;
	public static float CLAW_VELOCITY_Y = 4.7f;

	//the tips are this far below the claw's position
	public static float TIPS_OFFSET_Y = 1.245f;

	private float binX;
	private float startX;
	private float minX;
	private float maxX;
	private float maxY;
	private float clawRodY;

	private Vector2 leftVelocity;
	private Vector2 rightVelocity;
	private Vector2 downVelocity;
	private Vector2 upVelocity;
	private Vector2 stopVelocity;

	public Rect catchArea;
	public Rect clawArea;

	private UFOCatcherPlushy plushyRef;
	private GameObject clawRodRef;

	public Sprite[] clawSprites;
	private SpriteRenderer rend;

	public int state;

	private Vector2 rodScale;
	private bool isTransparent;


	void Start () {
		startX = transform.position.x;
		// All limits come from where the claw is placed: placed at x 0, the bin is at -4.5, the
		// left limit -0.8 and the right limit 19.
		binX = transform.position.x - 4.5f;
		minX = transform.position.x - 0.8f;
		maxX = transform.position.x + 19f;
		maxY = transform.position.y;
		leftVelocity = new Vector2(-CLAW_VELOCITY_X, 0f);
		rightVelocity = new Vector2(CLAW_VELOCITY_X, 0f);
		downVelocity = new Vector2(0f, -CLAW_VELOCITY_Y);
		upVelocity = new Vector2(0f, CLAW_VELOCITY_Y);
		stopVelocity = new Vector2(0f, 0f);

		clawRodRef = GameObject.Find("ClawRod");
		clawRodY = clawRodRef.transform.position.y;
		rodScale = clawRodRef.transform.localScale;
		rend = gameObject.GetComponent<SpriteRenderer>();

		//wait over the bin until the game starts
		transform.position = new Vector2(binX, maxY);
		state = CLAW_STATE_SLEEP;
		setAreas();
	}

	void Update () {
		if(state != CLAW_STATE_SLEEP){
			if(state == CLAW_STATE_BEGIN){
				// Snapping to startX removes the overshoot of the last frame's movement.
				if(transform.position.x >= startX){
					GetComponent<Rigidbody2D>().velocity = stopVelocity;
					transform.position = new Vector2(startX, maxY);
					state = CLAW_STATE_MOVE;
				}
			}
			else if(state == CLAW_STATE_MOVE){
				// Limits are checked only in the direction of travel, so a claw stopped at minX
				// can still move right.
				if(GetComponent<Rigidbody2D>().velocity.x < 0f && transform.position.x <= minX){
					GetComponent<Rigidbody2D>().velocity = stopVelocity;
					transform.position = new Vector2(minX, maxY);
				}
				else if(GetComponent<Rigidbody2D>().velocity.x > 0f && transform.position.x >= maxX){
					GetComponent<Rigidbody2D>().velocity = stopVelocity;
					transform.position = new Vector2(maxX, maxY);
				}
			}
			else if(state == CLAW_STATE_RETURN){
				// The return has two legs, told apart by velocity: rising, then moving left.
				if(GetComponent<Rigidbody2D>().velocity.y > 0f){
					if(transform.position.y >= maxY){
						//empty claw: back to moving, else carry the plushy to the bin
						if(plushyRef == null){
							GetComponent<Rigidbody2D>().velocity = stopVelocity;
							transform.position = new Vector2(transform.position.x, maxY);
							state = CLAW_STATE_MOVE;
						}
						else{
							// The plushy gets the same velocity so it travels with the claw.
							GetComponent<Rigidbody2D>().velocity = leftVelocity;
							plushyRef.GetComponent<Rigidbody2D>().velocity = leftVelocity;
						}
					}
				}
				else if(GetComponent<Rigidbody2D>().velocity.x < 0f){
					if(transform.position.x <= binX){
						GetComponent<Rigidbody2D>().velocity = stopVelocity;
						rend.sprite = clawSprites[0];
						// plushyRef stays set until releaseWait clears it a second later; SLEEP
						// keeps the state checks above from running meanwhile.
						plushyRef.GetComponent<Rigidbody2D>().velocity = stopVelocity;
						plushyRef.release();
						state = CLAW_STATE_SLEEP;
						StartCoroutine(releaseWait());
					}
				}
			}
			// 1 at maxY, growing as the claw drops: rod at y 4.6, maxY 3, claw at 0 gives (4.6 -
			// 0) / (4.6 - 3) = 2.875.
			rodScale.y = (clawRodY - transform.position.y) / (clawRodY - maxY);
			clawRodRef.transform.localScale = rodScale;
		}

		// Runs even while asleep, so the areas and rod always follow the claw.
		setAreas();
		clawRodRef.transform.position = new Vector2(transform.position.x, clawRodY);
	}

	void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.name == "BottomBarrier" && state == CLAW_STATE_CATCH){
			returnClaw();
		}
	}

	//catchArea at the tips, clawArea the claw's body down to the tips
	private void setAreas(){
		// Claw at (2, 3): catchArea spans x 1.65..2.35, y 1.755..2.155; clawArea spans x 1.3..2.7,
		// y 1.755..4.245.
		catchArea.Set(transform.position.x - 0.35f, transform.position.y - TIPS_OFFSET_Y, 0.7f, 0.4f);
		clawArea.Set(transform.position.x - 0.7f, transform.position.y - TIPS_OFFSET_Y, 1.4f, TIPS_OFFSET_Y * 2f);
	}

	//from the bin to the start position
	public void moveToStartPosition(){
		transform.position = new Vector2(binX, maxY);
		state = CLAW_STATE_BEGIN;
		GetComponent<Rigidbody2D>().velocity = rightVelocity;
	}

	public void moveLeft(){
		// Refusing at the limit keeps a held arrow from restarting motion at the edge.
		if(transform.position.x > minX){
			GetComponent<Rigidbody2D>().velocity = leftVelocity;
		}
	}

	public void moveRight(){
		if(transform.position.x < maxX){
			GetComponent<Rigidbody2D>().velocity = rightVelocity;
		}
	}

	public void moveStop(){
		// Only in MOVE, so lifting a finger off the arrow cannot halt a drop or return.
		if(state == CLAW_STATE_MOVE){
			GetComponent<Rigidbody2D>().velocity = stopVelocity;
		}
	}

	public void catchPrize(){
		state = CLAW_STATE_CATCH;
		GetComponent<Rigidbody2D>().velocity = downVelocity;
		rend.sprite = clawSprites[0];
	}

	public void caughtPrize(UFOCatcherPlushy pPlushy){
		state = CLAW_STATE_CAUGHT;
		plushyRef = pPlushy;
		rend.sprite = clawSprites[1];
		GetComponent<Rigidbody2D>().velocity = stopVelocity;
		StartCoroutine(caughtWait());
	}

	public void returnClaw(){
		state = CLAW_STATE_RETURN;
		GetComponent<Rigidbody2D>().velocity = upVelocity;
		rend.sprite = clawSprites[1];
	}

	IEnumerator caughtWait(){
		// Scaled game time, so setting Time.timeScale to 0 delays the lift.
		yield return new WaitForSeconds(1.2f);
		state = CLAW_STATE_RETURN;
		GetComponent<Rigidbody2D>().velocity = upVelocity;
		plushyRef.GetComponent<Rigidbody2D>().velocity = upVelocity;
	}

	IEnumerator releaseWait(){
		yield return new WaitForSeconds(1f);
		plushyRef = null;
		rend.sprite = clawSprites[1];
		// The next run begins by itself, from the bin.
		moveToStartPosition();
	}

	public bool isPlushyRefNull(){
		if(plushyRef == null){
			return true;
		}
		return false;
	}

	public bool getIsTransparent(){
		return isTransparent;
	}

	public void setIsTransparent(bool pBool){
		isTransparent = pBool;
	}
}

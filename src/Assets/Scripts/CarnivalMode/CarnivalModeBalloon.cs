/*
 * Pops when the claw's catch area contains the balloon's offset point while the claw is in its
 * catch state, holds no plushy and is not transparent, and then calls returnClaw. Overlapping
 * either jumbler gives one random push; further pushes wait until the balloon lands on
 * BottomBarrier and half a second passes, and the eighth push pops it 0.6 seconds later. Popping
 * freezes the body, swaps in popSprite, lowers the generator's live count by one and destroys the
 * object a second later.
 */
using UnityEngine;
using System.Collections;

public class CarnivalModeBalloon : MonoBehaviour {

	public static int STATE_LIVE = 0;
	public static int STATE_POPPED = 1;
	public static int JUMBLE_FORCE_X1 = 1;
	public static int JUMBLE_FORCE_X2 = 3;
	public static int JUMBLE_FORCE_Y1 = 3;
	public static int JUMBLE_FORCE_Y2 = 7;

	public Sprite popSprite;
	private UFOCatcherClaw clawRef;
	private UFOCatcherGameMode gameModeRef;
	private UFOCatcherJumbler jumbler1Ref;
	private UFOCatcherJumbler jumbler2Ref;
	private CarnivalModeBalloonGenerator balloonGenRef;
	private Rect balloonArea;
	private Vector2 balloonPoint;
	public float xOffSet;
	public float yOffSet;
	public int state = STATE_LIVE;
	/// <summary>
	/// Counts pushes over the balloon's whole life and is never reset, so only the eighth push
	/// schedules jumblePop.
	/// </summary>
	private int numOfJumbles;
	private bool jumbled;
	/// <summary>
	/// Stops repeated BottomBarrier hits from starting more than one re-arming coroutine at once.
	/// </summary>
	private bool isWaitingForJumble;
	
	// Use this for initialization
	void Start () {
		GameObject clawObject = GameObject.Find("Claw");
		clawRef = clawObject.GetComponent<UFOCatcherClaw>();
		
		GameObject jumblerObject = GameObject.Find("Jumbler1");
		jumbler1Ref = jumblerObject.GetComponent<UFOCatcherJumbler>();
		
		GameObject jumbler2Object = GameObject.Find("Jumbler2");
		jumbler2Ref = jumbler2Object.GetComponent<UFOCatcherJumbler>();
		
		GameObject gameModeObject = GameObject.Find("GameMode");
		gameModeRef = gameModeObject.GetComponent<UFOCatcherGameMode>();

		GameObject balloonGenObject = GameObject.Find("BalloonGenerator");
		balloonGenRef = balloonGenObject.GetComponent<CarnivalModeBalloonGenerator>();
		
		transform.Rotate(0f, 0f, Random.Range(0, 360), Space.World);
		// Initial 2 by 2.66 area centred on the balloon; Update replaces it with a 2.4 by 2.8 area
		// every frame.
		balloonArea = new Rect(transform.position.x-1f, transform.position.y-1.33f, 2f, 2.66f);
	
		// The int overload excludes its maximum, so pos is 0 or 1 and balloons split between
		// sorting orders 16 and 17.
		int pos = Random.Range(0,2);
		if(pos == 0)
		{
			GetComponent<SpriteRenderer>().sortingOrder = 16;
		}
		else
		{
			GetComponent<SpriteRenderer>().sortingOrder = 17;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		balloonPoint.x = transform.position.x + xOffSet;
		balloonPoint.y = transform.position.y + yOffSet;
		if(state == STATE_LIVE && clawRef.catchArea.Contains(balloonPoint) && 
			clawRef.isPlushyRefNull() && clawRef.state == UFOCatcherClaw.CLAW_STATE_CATCH
			&& clawRef.getIsTransparent() == false)
		{
			clawRef.returnClaw();
			StartCoroutine(pop());
		}
		
		if(state == STATE_LIVE && !jumbled)
		{
			if(jumbler1Ref.jumblerArea.Overlaps(balloonArea))
			{
				jumbled = true;
				jumble();
				gameModeRef.playJumbleSound();
			}
			else if(jumbler2Ref.jumblerArea.Overlaps(balloonArea))
			{
				jumbled = true;
				jumble();
				gameModeRef.playJumbleSound();
			}
		}

		// Set after the jumbler checks, so those checks use last frame's area; at position (3, 2)
		// it spans x 1.8 to 4.2 and y 0.6 to 3.4.
		balloonArea.Set(transform.position.x-1.2f, transform.position.y-1.4f, 2.4f, 2.8f);
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		// BottomBarrier re-arms a jumbled balloon, or else restores order 16 after a layer 18
		// contact lowered it to 15.
		if(coll.gameObject.name == "BottomBarrier")
		{
			if(jumbled && !isWaitingForJumble)
			{
				isWaitingForJumble = true;
				StartCoroutine(waitToBeJumbled());
			}
			else if(GetComponent<SpriteRenderer>().sortingOrder == 15)
				GetComponent<SpriteRenderer>().sortingOrder = 16;
		}
		else if(coll.gameObject.name == "BottomBarrier2")
		{
			StartCoroutine(pop());
		}
		else if(coll.gameObject.layer == 18)
		{
			GetComponent<SpriteRenderer>().sortingOrder = 15;
		}
			
	}
	
	private void jumble()
	{
		float xForce = Random.Range(-1.1f, 1.1f);
		// A draw within ±0.15 gives no sideways push and any other snaps to ±1, except near the
		// edges: for example, -0.8 at x -3 becomes +1, but at x 0 it stays -1.
		if(xForce >= -0.15f && xForce <= 0.15f)
		{
			xForce = 0f;
		}
		else if(xForce < -0.15f)
		{
			if(transform.position.x <= -2.453f && xForce <= -0.6f)
			{
				xForce = 1f;
			}
			else
			{
				xForce = -1f;
			}
		}
		else
		{
			if(transform.position.x >= 16.64f && xForce >= 0.6f)
			{
				xForce = -1f;
			}
			else
			{
				xForce = 1f;
			}	
		}
		
		// The int ranges exclude their maximum, so the sideways force is -2 to 2 and the upward
		// force is 3 to 6.
		Vector2 jumbleVect = new Vector2(xForce*Random.Range(JUMBLE_FORCE_X1,JUMBLE_FORCE_X2), 
			Random.Range(JUMBLE_FORCE_Y1,JUMBLE_FORCE_Y2));
		GetComponent<Rigidbody2D>().AddForce(jumbleVect);
		
		numOfJumbles++;
		if(numOfJumbles == 8)
		{
			StartCoroutine(jumblePop());
		}
	}
	
	IEnumerator waitToBeJumbled()
	{
		yield return new WaitForSeconds(0.5f);
		
		jumbled = false;
		isWaitingForJumble = false;
	}
	
	IEnumerator pop()
	{
		state = STATE_POPPED;
		GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
		GetComponent<Rigidbody2D>().gravityScale = 0f;
		gameModeRef.playPopBalloonSound();
		GetComponent<SpriteRenderer>().sprite = popSprite;
		balloonGenRef.balloonCounter(-1);
		yield return new WaitForSeconds(1f);
		
		Destroy(gameObject);
	}
	
	IEnumerator jumblePop()
	{
		yield return new WaitForSeconds(0.6f);
		// Skips a second pop, so the generator count is lowered only once.
		if(state == STATE_POPPED)
			yield break;
	
		state = STATE_POPPED;
		GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
		GetComponent<Rigidbody2D>().gravityScale = 0f;
		gameModeRef.playPopBalloonSound();
		GetComponent<SpriteRenderer>().sprite = popSprite;
		balloonGenRef.balloonCounter(-1);
		yield return new WaitForSeconds(1f);
		
		Destroy(gameObject);
	}
}

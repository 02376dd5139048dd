/*
 * Tracks one physics-driven prize inside the catcher. Each frame Update tests an offset point
 * against the claw's catch area and a collider-sized rectangle against two jumbler areas; a hit
 * either hands this plushy to the claw or pushes it with a random impulse. Collisions with the
 * named bottom barriers pass it to the generator's checkPlushy or re-arm jumbling after 0.5 s.
 * Contact with layer 14 registers it on a moving platform and turns its gravity off. The state
 * methods change the state code together with its matching velocity, gravity, collider and sorting
 * settings.
 */
using UnityEngine;
using System.Collections;

public class UFOCatcherPlushy : MonoBehaviour {
	
	//should figure out a better way of doing this
	public static int STATE_FREE =0;
	public static int STATE_CAUGHT=1;
	public static int STATE_RELEASED  =2;
	public static int STATE_STOLEN    =3;
	public static int STATE_ABDUCTED  =4;
	/// <summary>
	/// Impulse bounds for jumbling. They are passed to integer Random.Range, so each upper bound is
	/// exclusive; the MOON pair is used at partial gravity and the ZERO Y pair at any other non-1
	/// gravity scale.
	/// </summary>
	public static int JUMBLE_FORCE_X1 = 110;
	public static int JUMBLE_FORCE_X2 = 190;
	public static int JUMBLE_FORCE_Y1 = 170;
	public static int JUMBLE_FORCE_Y2 = 346;
	public static int JUMBLE_MOON_FORCE_X1 = 60;
	public static int JUMBLE_MOON_FORCE_X2 = 105;
	public static int JUMBLE_MOON_FORCE_Y1 = 60;
	public static int JUMBLE_MOON_FORCE_Y2 = 140;
	public static int JUMBLE_ZERO_FORCE_Y1 = 85;
	public static int JUMBLE_ZERO_FORCE_Y2 = 190;

	
	private UFOCatcherClaw clawRef;
	public  UFOCatcherPlushyGenerator generatorRef;
	private UFOCatcherJumbler jumbler1Ref;
	private UFOCatcherJumbler jumbler2Ref;
	public UFOCatcherGameMode gameModeRef;

	/// <summary>
	/// Rectangle the size of the BoxCollider2D, centered on the transform position, that is tested
	/// against the jumbler areas.
	/// </summary>
	private Rect plushyArea;
	private UFOCatcherMovingPlatformBarrier barrierRef;
	/// <summary>
	/// Transform position shifted by xOffSet and yOffSet; this single point, not the whole
	/// collider, must lie inside the claw's catchArea for a grab.
	/// </summary>
	private Vector2 plushyPoint;
	private Vector2 stopVel;


	public float xOffSet;
	public float yOffSet;
	public int type;
	public int state = STATE_FREE;
	public bool jumbleOn = true;
	/// <summary>
	/// Set when a jumbler pushes this plushy, so that a lasting overlap does not push it again
	/// every frame; cleared by waitToBeJumbled or abducted.
	/// </summary>
	private bool jumbled = false;
	private bool isWaitingForJumble=false;
	/// <summary>
	/// Limits checkPlushy to one call per landing in the bin; only setIsDroppedOnBarrier clears it.
	/// </summary>
	private bool isDroppedOnBarrier =false;
	private bool isOnPlatform =false;
	

	
	public virtual void  Start (){
		GameObject claw = GameObject.Find("Claw");
		clawRef = claw.GetComponent<UFOCatcherClaw>();

		GameObject generator = GameObject.Find("PlushyGenerator");
		generatorRef = generator.GetComponent<UFOCatcherPlushyGenerator>();
		
		GameObject jumbler1 = GameObject.Find("Jumbler1");
		jumbler1Ref = jumbler1.GetComponent<UFOCatcherJumbler>();
		
		GameObject jumbler2 = GameObject.Find("Jumbler2");
		jumbler2Ref = jumbler2.GetComponent<UFOCatcherJumbler>();
		
		GameObject gameMode = GameObject.Find ("GameMode");
		gameModeRef = gameMode.GetComponent<UFOCatcherGameMode> ();
		
		stopVel = new Vector2(0,0);
		// Built here so the jumbler test has a rectangle on the first frame, before Update's own
		// Set call runs.
		plushyArea = new Rect(
			transform.position.x - GetComponent<BoxCollider2D>().size.x/2,
			transform.position.y - GetComponent<BoxCollider2D>().size.y/2,
			GetComponent<BoxCollider2D>().size.x,
			GetComponent<BoxCollider2D>().size.y
			);
	
	}
	
	public virtual void  Update (){

		//check if plushy is within area of claw

		plushyPoint.x = transform.position.x +xOffSet;
		plushyPoint.y = transform.position.y + yOffSet;
		//for the claw
		if(state==STATE_FREE || state ==STATE_STOLEN ){
			// Only free or stolen plushies can be grabbed, and only while the claw holds nothing
			// and is in its catch state; the claw is told first, then caught() disables this
			// collider.
			if (clawRef.catchArea.Contains(plushyPoint)){
				if(clawRef.isPlushyRefNull() &&clawRef.state == UFOCatcherClaw.CLAW_STATE_CATCH){
					//sent plushy to claw
					clawRef.caughtPrize(this);
					caught();
				}
				
			}
			
			
		}
		//for the jumbler
		if(state == STATE_FREE && jumbleOn && !jumbled){
			// jumbler1 is tested first, so a plushy overlapping both jumblers gets only jumbler1's
			// direction; the rectangle tested here is last frame's, because it is refreshed below.
			if(jumbler1Ref.jumblerArea.Overlaps(plushyArea)){
				jumbled = true;
				jumble(jumbler1Ref.getDirection());
				gameModeRef.playJumbleSound();
				
			}
			else if(jumbler2Ref.jumblerArea.Overlaps(plushyArea)){
				jumbled = true;
				jumble(jumbler2Ref.getDirection());
				gameModeRef.playJumbleSound();
			}
		}

		plushyArea.Set(
			transform.position.x - GetComponent<BoxCollider2D>().size.x/2,
			transform.position.y - GetComponent<BoxCollider2D>().size.y/2,
			GetComponent<BoxCollider2D>().size.x,
			GetComponent<BoxCollider2D>().size.y
			);

	}
	
	//for dropping the plushies into the bin, and "stopping" the jumbler
	public virtual void OnCollisionEnter2D (Collision2D coll){



		//the second bottom barrier. Drop plushy in in bin
		if(coll.gameObject.name == "BottomBarrier2" && !isDroppedOnBarrier ){
			// Because of the flag, the generator judges this plushy once even if it bounces on the
			// barrier again.
			isDroppedOnBarrier =true;
			gameModeRef.playDropPlushySound();
			generatorRef.checkPlushy(this);
			
		}
		//the first bottom barrier. plushies collides here, wait to be jumbled again
		else if (coll.gameObject.name == "BottomBarrier" && jumbled && !isWaitingForJumble){
			//this is for the jumbler to stop "jammed" plushies
			isWaitingForJumble = true;
			// Clears jumbled after 0.5 s so that a plushy resting on this barrier can be pushed
			// again; isWaitingForJumble stops repeated contacts from stacking coroutines.
			StartCoroutine(waitToBeJumbled());
		}
		
	}
	
	
	
	//handle special case for collision with the moving platform
	void OnCollisionStay2D(Collision2D coll){
		
		// Stay rather than Enter is used, so registration happens on any frame of contact while
		// the plushy is not already marked as on a platform.
		if (coll.gameObject.layer == 14){
			//handle the plushy ordering for the platform
			if(GetComponent<SpriteRenderer>().sortingOrder > 0){
				GetComponent<SpriteRenderer>().sortingOrder = 1;
			}
			//handle the plushy falling with the platform if they are on it.
			
			if(!isOnPlatform){
				
				// With zero gravity the platform can carry the plushy; barrierRef is kept so that
				// caught() can unregister it without an exit event.
				GetComponent<Rigidbody2D>().gravityScale = 0;
				isOnPlatform = true;
				coll.gameObject.GetComponent<UFOCatcherMovingPlatformBarrier>().addPlushyToPlatform(gameObject);
				barrierRef = coll.gameObject.GetComponent<UFOCatcherMovingPlatformBarrier> ();
			}
		}
	}
	
	
	void OnCollisionExit2D(Collision2D coll){
		
		if (coll.gameObject.layer == 14){
			// Restores the same default order of 2 that setFree uses.
			GetComponent<SpriteRenderer>().sortingOrder = 2;
			
			if(isOnPlatform){
				GetComponent<Rigidbody2D>().gravityScale =1;	
				isOnPlatform = false;
				coll.gameObject.GetComponent<UFOCatcherMovingPlatformBarrier>().takePlushyOffPlatform(gameObject);
				barrierRef = null;
			}
		}
	}
	
	//plushy being jumo and bumped around by jumbler
	private void jumble(int dir){
		GetComponent<Rigidbody2D> ().AddForce (generateJumblerForce (dir));
	}

	/// <summary>
	/// Chooses ranges by gravity scale: exactly 1 uses the large ranges, strictly between 0 and 1
	/// the moon ranges, anything else moon X with zero-gravity Y. For example, gravity 1 with dir 1
	/// gives X in 110..189 and Y in 170..345; the sign of dir sets the horizontal direction.
	/// </summary>
	private Vector2 generateJumblerForce(int dir){
		if (GetComponent<Rigidbody2D>().gravityScale == 1f) {
			return new Vector2( dir* Random.Range(JUMBLE_FORCE_X1,JUMBLE_FORCE_X2), Random.Range(JUMBLE_FORCE_Y1,JUMBLE_FORCE_Y2));			
			} else if (GetComponent<Rigidbody2D>().gravityScale < 1f && GetComponent<Rigidbody2D>().gravityScale >0f) {
			return new Vector2( dir* Random.Range(JUMBLE_MOON_FORCE_X1, JUMBLE_MOON_FORCE_X2), Random.Range(JUMBLE_MOON_FORCE_Y1, JUMBLE_MOON_FORCE_Y2));
		} else {
			return new Vector2( dir* Random.Range(JUMBLE_MOON_FORCE_X1,JUMBLE_MOON_FORCE_X2), Random.Range(JUMBLE_ZERO_FORCE_Y1,JUMBLE_ZERO_FORCE_Y2));
		}	
	}


	
	/// <summary>
	/// Freezes the plushy for the claw to carry. Velocity and gravity are zeroed and the collider
	/// is turned off, so it neither falls nor hits barriers; it also leaves any platform it was
	/// riding.
	/// </summary>
	public virtual void  caught (){
		state = STATE_CAUGHT;
		GetComponent<Rigidbody2D> ().isKinematic = false;
		GetComponent<Rigidbody2D> ().velocity = stopVel;
		GetComponent<Rigidbody2D> ().gravityScale = 0;
		GetComponent<Collider2D>().enabled = false;	

		//if it was originally from the bottom platform, remove it from bottom platform
		if(isOnPlatform){
			barrierRef.takePlushyOffPlatform(gameObject);
			barrierRef=null;
			isOnPlatform = false;
		}
	}
	
	/// <summary>
	/// Neither test in Update matches RELEASED, so a dropped plushy cannot be grabbed or jumbled
	/// again until setFree returns it to FREE.
	/// </summary>
	public void release() {
		state = STATE_RELEASED;
		GetComponent<Rigidbody2D> ().gravityScale = 1;
		GetComponent<Collider2D>().enabled = true;
	}

	//plushy got caught by someone else
	public void stolen(int pSortingOrder){
		state = STATE_STOLEN;
		GetComponent<Rigidbody2D>().velocity = stopVel;
		GetComponent<Rigidbody2D>().gravityScale = 0;
		GetComponent<SpriteRenderer>().sortingLayerName = "MovingBarrier";
		GetComponent<SpriteRenderer>().sortingOrder = pSortingOrder;
		GetComponent<Collider2D>().enabled=false;
	}
	
	//plushy falls back to the bottom
	public void setFree(){
		state = STATE_FREE;
		GetComponent<Rigidbody2D>().gravityScale = 1;
		GetComponent<SpriteRenderer>().sortingLayerName = "Plushy";
		GetComponent<SpriteRenderer>().sortingOrder = 2;
		GetComponent<Collider2D>().enabled =true;
	}
	
	/// <summary>
	/// Clearing jumbled here lets the plushy be jumbled as soon as it is FREE again.
	/// </summary>
	public void abducted(){
		state = STATE_ABDUCTED;
		jumbled = false;
		GetComponent<Rigidbody2D>().velocity = stopVel;
		GetComponent<Rigidbody2D>().gravityScale = 0;
		GetComponent<Collider2D> ().enabled = false;	
	}
	
	//call this if you collide into a plushy, or you get "stuck"
	public void waitJumble(){
		// Starts the same 0.5 s reset as a BottomBarrier hit, but does not set isWaitingForJumble
		// first.
		StartCoroutine(waitToBeJumbled());
	}
	
	IEnumerator waitToBeJumbled(){
		yield return new WaitForSeconds(0.5f);
		jumbled = false;
		isWaitingForJumble = false;
	}
	
	public int getState(){
		return state;
	}
	
	public bool getJumbleOn(){
		return jumbleOn;
	}
	
	public bool getJumbled(){
		return jumbled;
	}
	
	public bool getIsDroppedOnBarrier(){
		return isDroppedOnBarrier;
	}
	
	public bool getIsWaitingForJumble(){
		return isWaitingForJumble;
	}
	
	public void setIsDroppedOnBarrier(bool pBool){
		isDroppedOnBarrier = pBool;
	}
	
	public void setIsWaitingForJumble(bool pBool){
		isWaitingForJumble = pBool;
	}
}

/*
 * Plushy that drives back and forth between two barriers while free, and that gets a larger
 * collider and the Caught animation once caught. Each override calls the base class first, then
 * adds the car behaviour.
 */
using UnityEngine;

public class NormalModeCarPlushy : UFOCatcherPlushy {
	
	private static Vector2 carVelRight = new Vector2 (2.5f, 0.0f);
	private static Vector2 carVelLeft = new Vector2 (-2.5f, 0.0f);
	
	private Animator anim;
	
	/// <summary>
	/// Cached starting scale; only its x value is changed, to turn the sprite around.
	/// </summary>
	private Vector2 theScale;
	
	// Use this for initialization
	public override void Start(){
		
		base.Start ();
		jumbleOn = false;
		
		anim = GetComponent<Animator> ();
		
		theScale = transform.localScale;
		
		GetComponent<Rigidbody2D> ().velocity = carVelRight;
		
		anim.SetTrigger ("Drive");
		
	}
	
	// Update is called once per frame
	public override void Update () {
		
		base.Update ();
		
		if (state == UFOCatcherPlushy.STATE_CAUGHT) {
			
			// Runs on every frame while caught, so the size and trigger are set again each frame.
			GetComponent<BoxCollider2D>().size = new Vector2(5f, 3.78f);
			anim.SetTrigger("Caught");
			
		}
		
	}
	
	public override void OnCollisionEnter2D(Collision2D coll){
		
		base.OnCollisionEnter2D (coll);
		
		if (state == UFOCatcherPlushy.STATE_FREE) {
			
			if( coll.gameObject.name == "RightBarrier"){
				
				// Negates x to face left; the divider branch sets x to 1 rather than negating it,
				// so the car always turns back to an x of 1.
				theScale.x *= -1.0f;
				transform.localScale = theScale;
				
				GetComponent<Rigidbody2D>().velocity = carVelLeft;
				
			} else if( coll.gameObject.name == "DividerBarrier" ){
				
				theScale.x = 1;
				transform.localScale = theScale;
				
				GetComponent<Rigidbody2D>().velocity = carVelRight;
				
			}
			
		}
		
	}
	
}

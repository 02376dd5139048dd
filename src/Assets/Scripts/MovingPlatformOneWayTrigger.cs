/*
 * Turns off collision between platformCollider and whatever enters this trigger, and turns it back
 * on when that collider exits, so objects pass through the platform.
 */
using UnityEngine;

public class MovingPlatformOneWayTrigger : MonoBehaviour {
	public Collider2D platformCollider;

	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
			Physics2D.IgnoreCollision (platformCollider, other);
	}

	void OnTriggerExit2D(Collider2D other){
		Physics2D.IgnoreCollision (platformCollider, other, false);
	}
}

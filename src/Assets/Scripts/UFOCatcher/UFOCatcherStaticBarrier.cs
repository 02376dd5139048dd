using UnityEngine;

public class UFOCatcherStaticBarrier : MonoBehaviour {
	
	private UFOCatcherClaw clawRef;

	void Start () {
		GameObject claw = GameObject.Find("Claw");
		clawRef = claw.GetComponent<UFOCatcherClaw>();
	}
	
	/// <summary>
	/// Only a claw in its catch state is sent back. Contacts in any other state are ignored.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		//if the claw has collided into the top right barrier
		if( coll.gameObject.name =="Claw" && clawRef.state == UFOCatcherClaw.CLAW_STATE_CATCH) {
			clawRef.returnClaw();
		}
		
	}
}

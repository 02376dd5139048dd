/*
 * A seat's platform rect calls the claw's returnClaw when a catching, opaque claw comes down onto
 * it. The seat also holds one plushy still, making it kinematic at order 15. The wheel moves that
 * plushy through movePlushy while the plushy is free, and the seat lets it go once it is caught.
 */
using UnityEngine;

public class CarnivalModeFerrisWheelSeat : MonoBehaviour {

	private Rect platformArea;
	private float width = 2.08f;
	private float height = 0.5f;
	private bool isOverlap;
	private UFOCatcherClaw clawRef;
	private GameObject platformPlushyRef;
	
	
	public void Start () {
		GameObject clawObject = GameObject.Find("Claw");
		clawRef = clawObject.GetComponent<UFOCatcherClaw>();
		// Replaced by a slightly wider rect in every Update.
		platformArea = new Rect(transform.position.x - width/2f,transform.position.y - height/2f,width,height);
	}
	
	// Update is called once per frame
	void Update () {
		// A seat at (4, 1) spans x 2.92 to 5.08 and y 0.75 to 1.25; the extra 0.08 width is split
		// between the two sides.
		platformArea.Set(transform.position.x - width/2f - 0.04f, transform.position.y - height/2f, width + 0.08f, height);
		
		if(!isOverlap && platformArea.Overlaps(clawRef.clawArea))
		{
			isOverlap = true;
			// Only a claw whose tips are level with or above the seat top (y + 0.25, with 0.2
			// slack) is turned back.
			if(transform.position.y + height/2f <= 
				clawRef.transform.position.y - UFOCatcherClaw.TIPS_OFFSET_Y + 0.2f && clawRef.state == UFOCatcherClaw.CLAW_STATE_CATCH
				&& clawRef.getIsTransparent() == false)
			{
				clawRef.returnClaw();
			}
		}
		else if(isOverlap && !platformArea.Overlaps(clawRef.clawArea))
		{
			isOverlap = false;
		}
		
		if(platformPlushyRef != null && platformPlushyRef.GetComponent<UFOCatcherPlushy>().getState() == UFOCatcherPlushy.STATE_CAUGHT)
		{
			platformPlushyRef = null;
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		// Only fires while the seat holds a different plushy, and pushes the newcomer away from
		// the seat's side.
		if(coll.gameObject.CompareTag("Plushy") && platformPlushyRef != null
			&& platformPlushyRef != coll.gameObject)
		{
			if(coll.gameObject.transform.position.x > transform.position.x)
			{
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(80,140));
			}
			else
			{
				coll.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-80,140));
			}
		}
	}
	
	void OnCollisionStay2D(Collision2D coll)
	{
		// Capture happens on sustained contact and only when the seat is empty.
		if(coll.gameObject.CompareTag("Plushy") && platformPlushyRef == null)
		{
				
			coll.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
			coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
			coll.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 15;
			coll.gameObject.GetComponent<UFOCatcherPlushy>().jumbleOn = false;
			platformPlushyRef = coll.gameObject;
		}
	}
	
	void OnCollisionExit2D(Collision2D coll)
	{

	}
	
	public void movePlushy(Vector3 pDistance)
	{
		// The plushy follows only while its state is STATE_FREE; other states leave it where it
		// is.
		if(platformPlushyRef != null && platformPlushyRef.GetComponent<UFOCatcherPlushy>().state == UFOCatcherPlushy.STATE_FREE)
		{
			platformPlushyRef.transform.position = platformPlushyRef.transform.position + pDistance;
		}
	}
}

/*
 * Bobs the horse between y -3.9 and 1, but only while its carousel moves. A platform rect calls
 * the claw's returnClaw when a catching, opaque claw comes down onto it. One plushy resting on the
 * horse is made kinematic and carried by hand with the horse's and carousel's motion until it is
 * caught. Other plushies that hit the horse while it is occupied are knocked aside. The carousel
 * calls adjustPlushyForDirection whenever it turns.
 */
using UnityEngine;

public class CarnivalModeCarouselHorse : MonoBehaviour {

	public static float CAROUSEL_HORSE_SPEED = 1.8f;
	private static float MIN_Y = -3.9f;
	private static float MAX_Y = 1f;
	

	public CarnivalModeCarousel carousel;
	public Sprite[] horseSprites;

	private Rect platformArea;
	private float width = 1.2f;
	private float height = 0.2f;
	/// <summary>
	/// Tracks overlap with the claw so returnClaw runs once on entry, not on every overlapping
	/// frame.
	/// </summary>
	private bool isOverlap;
	private UFOCatcherClaw clawRef;
	private GameObject platformPlushyRef;
	/// <summary>
	/// Horizontal distance between the horse and its plushy at capture, used to mirror the plushy
	/// when the carousel turns.
	/// </summary>
	private float plushyDiff;
	
	private Vector3 speed;
	private int direction;


	// Use this for initialization
	void Start () {
		
		GameObject clawObject = GameObject.Find("Claw");
		clawRef = clawObject.GetComponent<UFOCatcherClaw>();
		
		platformArea = new Rect(transform.position.x - width/2f - 0.52f,
								transform.position.y - height/2f + 0.17f, width, height);
								
		// The int range gives 0 to 3, so horseSprites needs four entries.
		GetComponent<SpriteRenderer>().sprite = horseSprites[Random.Range(0,4)];
		transform.position = new Vector2(transform.position.x, Random.Range(-2.6f,-0.5f));
		
		if(Random.Range(0,2) == 0)
		{
			direction = 1;
		}
		else
		{
			direction = -1;
		}
		
		speed = new Vector3(0f,CAROUSEL_HORSE_SPEED*direction,0);
	}
	
	// Update is called once per frame
	void Update () {
	
		// A horse at (5, -1) gets a platform at x 3.88, y -0.93, 1.2 wide and 0.2 tall.
		platformArea = new Rect(transform.position.x - width/2f - 0.52f,
								transform.position.y - height/2f + 0.17f, width, height);
		
		if(!isOverlap && platformArea.Overlaps(clawRef.clawArea))
		{
			isOverlap = true;
			// Only a claw whose tips are level with or above the platform top (with 0.2 slack) is
			// turned back, so a claw meeting it from below is not.
			if(transform.position.y + height/2f - 0.17f <= 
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
		
		if(carousel.getState() == CarnivalModeCarousel.CAROUSEL_STATE_MOVE)
		{
			// Checking direction as well keeps a horse just past a bound from flipping back and
			// forth.
			if(transform.position.y >= MAX_Y && direction == 1)
			{
				direction = -1;
				speed = new Vector3(0f,CAROUSEL_HORSE_SPEED*direction,0);
			}
			else if(transform.position.y <= MIN_Y && direction == -1)
			{
				direction = 1;
				speed = new Vector3(0f,CAROUSEL_HORSE_SPEED,0);
			}
			
			transform.position = transform.position + speed * Time.deltaTime;
			
			
			if(platformPlushyRef != null )
			{
				if(platformPlushyRef.GetComponent<UFOCatcherPlushy>().getState() == UFOCatcherPlushy.STATE_CAUGHT)
				{
					// A caught plushy is released and drawn at order 18.
					platformPlushyRef.GetComponent<SpriteRenderer>().sortingOrder = 18;
					platformPlushyRef = null;
				}
				else
				{
					// The plushy is kinematic and is not moved by physics, so it gets both the
					// horse's vertical speed and the carousel's horizontal speed.
					platformPlushyRef.transform.position = platformPlushyRef.transform.position + speed * Time.deltaTime 
															+ carousel.getSpeed()* Time.deltaTime;
				}
				
			}
		}
		
		
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{
		// Only fires while the horse already holds a different plushy; the newcomer is pushed away
		// from the horse's side.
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
		// Capture happens on sustained contact and only when the horse is empty, so it holds at
		// most one plushy.
		if(coll.gameObject.CompareTag("Plushy") && platformPlushyRef == null)
		{
			plushyDiff = Mathf.Abs(transform.position.x - coll.transform.position.x);
				
			coll.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
			coll.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
			coll.gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Claw";
			// Drawn on the Claw layer, just above the horse.
			coll.gameObject.GetComponent<SpriteRenderer>().sortingOrder 
				= GetComponent<SpriteRenderer>().sortingOrder + 1;
			coll.gameObject.GetComponent<UFOCatcherPlushy>().jumbleOn = false;
			platformPlushyRef = coll.gameObject;
		}
	}
	
	
	
	public void adjustPlushyForDirection(int dir)
	{
		// For direction 1 the plushy goes plushyDiff left of the horse's x, otherwise plushyDiff
		// right, and keeps its y.
		if(platformPlushyRef != null)
		{
			if(dir == 1)
			{
				platformPlushyRef.transform.position = new Vector3(transform.position.x, platformPlushyRef.transform.position.y, 0)
													- new Vector3(plushyDiff,0,0);
			}
			else
			{
				platformPlushyRef.transform.position = new Vector3(transform.position.x, platformPlushyRef.transform.position.y, 0)
													+ new Vector3(plushyDiff,0,0);
			}
		}
	}
	
	public void setSortingOrder(int pOrder)
	{
		GetComponent<SpriteRenderer>().sortingOrder = pOrder;
	}
}

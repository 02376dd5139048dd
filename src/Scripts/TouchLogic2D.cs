using UnityEngine;

public class TouchLogic2D : MonoBehaviour 
{

	static public int currTouch = 0;
	
	private RaycastHit2D  hit;
	private ITouchable2D touchedObject;
	private int touch2Watch = 64;	// stroe the the number(position) of the finger that touches the object

	// Use this for initialization
	void  Start (){}		
	// Update is called once per frame
	void Update () 
	{
		// raycast on a phone or tablet device
		for (int i=0; i < Input.touchCount; i++)
		{
			currTouch = i;
			 // A zero-direction ray acts as a point test at the touch's world position.
			 hit =  Physics2D.Raycast (Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
			// if user touches an object...		
			if ( hit.collider != null) 
			{
				// get touch object component..
				touchedObject =  ( hit.collider.gameObject.transform.GetComponent( typeof (ITouchable2D)) as ITouchable2D);
				
				//  if this object has been found..
				if (touchedObject != null) 
				{
					//  find touch phase..
					switch(Input.GetTouch(i).phase)
					{
					case TouchPhase.Began:	
						touchedObject.OnTouchBegan 	    (hit.centroid);
						// This records the finger that began on the object; only that finger gets
						// the Anywhere callbacks after leaving it.
						touch2Watch = currTouch;
						break;
						
					case TouchPhase.Ended:
						touchedObject.OnTouchEnded 	    ();
						// touchedObject is one field shared by all fingers, so a later finger's
						// hit overwrites it.
						touchedObject = null;
						break;
						
					case TouchPhase.Moved:
						touchedObject.OnTouchMoved 	    (hit.centroid);
						break;
						
					case TouchPhase.Stationary:
						touchedObject.OnTouchStayed     (hit.centroid);
						break;
					}
				}	
			}	
			
			// if there is not the hit of raycast on a object  but user has been touched on the screen before it is actual on the object
			// its needed that user has been draged from the object
			else 
				if(touchedObject != null && touch2Watch == currTouch) {
				// find the phase of touch..	
				switch(Input.GetTouch(i).phase)
				{
					// This branch is reached only when the ray misses and the watched finger still
					// has an object from an earlier hit.
					case TouchPhase.Ended:
						touchedObject.OnTouchEndedAnywhere 	 ();
						touchedObject = null;
						break;
						
					case TouchPhase.Moved:
						touchedObject.OnTouchMovedAnywhere 	 (Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position));
						break;
						
					case TouchPhase.Stationary:
						touchedObject.OnTouchStayedAnywhere  ();
						break;
				}
			}
		}
	}

}

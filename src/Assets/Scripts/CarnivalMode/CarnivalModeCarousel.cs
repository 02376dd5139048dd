/*
 * Slides the carousel along x at the speed given to setSpeed, turning back at -1.6 and 13.8. Each
 * turn mirrors it through localScale.x and has the horse reposition any plushy it carries. The
 * direction is random at start, and it stays still until setSpeed is called.
 */
using UnityEngine;

public class CarnivalModeCarousel : MonoBehaviour {

	public static int CAROUSEL_STATE_MOVE = 1;
	public static int CAROUSEL_STATE_STOP = 0;
	public static float CAROUSEL_LOW_SPEED = 1.3f;
	public static float CAROUSEL_HIGH_SPEED = 2.6f;

	private static float MIN_X = -1.6f;
	private static float MAX_X = 13.8f;

	public CarnivalModeCarouselHorse horse;
	public CarnivalModeCarouselRod rod;
	
	private Vector3 speed;
	/// <summary>
	/// Defaults to 0, which equals CAROUSEL_STATE_STOP, so Update does nothing before setSpeed.
	/// </summary>
	private int state;
	private int direction;
	private Vector2 theScale;
	
	
	// Use this for initialization
	void Start () {
	
		theScale = transform.localScale;
		
		int num = Random.Range(0, 2);
		
		if(num == 0)
		{
			direction = 1;
		}
		else
		{
			direction = -1;
		}
		setDirection();

	}
	
	// Update is called once per frame
	void Update () {
		if(state == CAROUSEL_STATE_MOVE)
		{
			// Checking the sign of speed means a carousel past a bound that is already heading
			// back is not flipped again on every frame.
			if(transform.position.x >= MAX_X && speed.x > 0f)
			{
				direction = -1;
				speed = new Vector3(-1f*speed.x,0,0);
				setDirection();
			}
			else if(transform.position.x <= MIN_X && speed.x < 0f)
			{
				direction = 1;
				speed = new Vector3(-1f*speed.x,0,0);
				setDirection();
			}
			
			transform.position = transform.position + speed * Time.deltaTime;
		}
	}
	
	private void setDirection()
	{
		if(direction == 1)
		{
			theScale.x = 1f;
			transform.localScale = theScale;
			horse.adjustPlushyForDirection(1);
		}
		else
		{
			theScale.x = -1f;
			transform.localScale = theScale;
			horse.adjustPlushyForDirection(-1);
		}
	}
	
	public void setSpeed(float pSpeed)
	{
		// pSpeed is a magnitude; its sign comes from the current direction.
		if(direction == 1)
		{
			speed = new Vector3(pSpeed,0f,0f);
		}
		else
		{
			speed = new Vector3(-pSpeed,0f,0f);
		}
		
		state = CAROUSEL_STATE_MOVE;
	}
	
	public void stop()
	{
		speed = new Vector3(0f,0f,0f);
		state = CAROUSEL_STATE_STOP;
	}
	
	public void setSortingOrder(int pOrder)
	{
		rod.setSortingOrder(pOrder);
		// The horse draws one order above its rod.
		horse.setSortingOrder(pOrder+1);
	}
	
	public int getState()
	{
		return state;
	}
	
	public Vector3 getSpeed()
	{
		return speed;
	}
}

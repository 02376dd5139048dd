/*
 * Moves a jumbler back and forth along a bottom row between minX and maxX, at a single or double
 * speed and shown or hidden, and keeps jumblerArea, a 0.3 by 1.0 rectangle centred on it. The
 * jumble methods record the requested state, then place the object at its starting edge and set
 * flags that Update uses to turn the rigidbody at each edge. A power-up stop freezes it at its
 * start, and releasing it replays the last recorded state.
 */
using UnityEngine;

public class UFOCatcherJumbler : MonoBehaviour {

	public static int STOP_STATE = 0;
	public static int SINGLE_JUMBLE_STATE = 1;
	public static int DOUBLE_JUMBLE_STATE = 2;
	public static int SINGLE_BLIND_JUMBLE_STATE = 3;
	public static int DOUBLE_BLIND_JUMBLE_STATE = 4;
	private static float singleSpeed = 7.3f;
	private static float doubleSpeed = 6.5f;
	private static float minX = -4.709375f;
	private static float maxX = 16.890625f;
	private static float bottomY = -5.2f;
	
	/// <summary>
	/// Read in order by getDirection; each entry is 1, -1 or 0.
	/// </summary>
	private int[] directions = {1,-1,1,-1,0,1,-1,1,1,-1,1,0,-1,-1,1,-1,1,-1,-1,1};
	
	private Vector2 singleRightVelocity;
	private Vector2 singleLeftVelocity;
	private Vector2 doubleRightVelocity;
	private Vector2 doubleLeftVelocity;
	
	public Rect jumblerArea;
	
	private bool isMoving;
	private bool isDouble;
	
	private bool stoppedByPowerUp;
	private int dirIndex;
	private int state;
	
	public int jumblerNum;
	
	// Use this for initialization
	void Start () 
	{
		singleRightVelocity = new Vector2(singleSpeed,0);
		singleLeftVelocity = new Vector2(-singleSpeed,0);
		doubleRightVelocity = new Vector2(doubleSpeed,0);
		doubleLeftVelocity = new Vector2(-doubleSpeed,0);
		
		jumblerArea = new Rect(transform.position.x - 0.15f,transform.position.y - 0.5f,0.3f,1.0f);
		
		isMoving = false;
		isDouble = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isMoving)
		{
			if(!isDouble)
			{
				// Velocity is set only at or past an edge, so motion begins because moveToStart
				// puts the object exactly on one: jumbler 1 at minX gets the rightward velocity,
				// others at maxX get the leftward one.
				if(transform.position.x <= minX)
				{
					GetComponent<Rigidbody2D>().velocity = singleRightVelocity;
				}
				else if(transform.position.x >= maxX)
				{
					GetComponent<Rigidbody2D>().velocity = singleLeftVelocity;
				}
			}
			else
			{
				if(transform.position.x <= minX)
				{
					GetComponent<Rigidbody2D>().velocity = doubleRightVelocity;
				}
				else if(transform.position.x >= maxX)
				{
					GetComponent<Rigidbody2D>().velocity = doubleLeftVelocity;
				}
			}
		}
		
		// At position (2, -5.2) the rectangle spans x 1.85 to 2.15 and y -5.7 to -4.7.
		jumblerArea.Set(transform.position.x - 0.15f,transform.position.y - 0.5f,0.3f,1.0f);
	}
	
	public void singleJumble()
	{
		// Stored before the power-up check so that a jumble asked for during a stop is resumed
		// later.
		state = SINGLE_JUMBLE_STATE;
		if(!stoppedByPowerUp)
		{
			moveToStart();
			GetComponent<Renderer>().enabled = true;
			isMoving = true;
			isDouble = false;
		}
	}
	
	public void doubleJumble()
	{
		state = DOUBLE_JUMBLE_STATE;
		if(!stoppedByPowerUp)
		{
			moveToStart();
			GetComponent<Renderer>().enabled = true;
			isMoving = true;
			isDouble = true;
		}
	}
	
	public void blindJumble()
	{
		state = SINGLE_BLIND_JUMBLE_STATE;
		if(!stoppedByPowerUp)
		{
			moveToStart();
			// Must come after moveToStart, which turns the renderer back on.
			GetComponent<Renderer>().enabled = false;
			isMoving = true;
			isDouble = false;
		}
	}
	
	public void doubleBlindJumble()
	{
		state = DOUBLE_BLIND_JUMBLE_STATE;
		if(!stoppedByPowerUp)
		{
			moveToStart();
			GetComponent<Renderer>().enabled = false;
			isMoving = true;
			isDouble = true;
		}
	}
	
	public void moveToStart()
	{
		if(jumblerNum == 1)
		{
			transform.position = new Vector2(minX,bottomY);
		}
		else
		{
			transform.position = new Vector2(maxX,bottomY);		
		}
		GetComponent<Renderer>().enabled = true;
	}
	
	public void stop()
	{
		state = STOP_STATE;
		isMoving = false;
		GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
		moveToStart();
	}
	
	public int getDirection()
	{
		int dir = directions[dirIndex];
		// After index 19 the sequence wraps to 0.
		if(dirIndex == directions.Length - 1)
		{
			dirIndex = 0;
		}
		else
		{
			dirIndex ++;
		}
		return dir;
	}
	
	public bool getIsMoving()
	{
		return isMoving;
	}
	
	public void setStoppedByPowerUp(bool pBool)
	{
		stoppedByPowerUp = pBool;
		if(pBool)
		{
			isMoving = false;
			GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
			moveToStart();
			GetComponent<Renderer>().enabled = true;
		}
		else
		{
			// Calls the same public methods, which now pass their power-up check and so reposition
			// and restart the jumbler.
			if(state == STOP_STATE)
			{
				stop();
			}
			else if(state == SINGLE_JUMBLE_STATE)
			{
				singleJumble();
			}
			else if(state == DOUBLE_JUMBLE_STATE)
			{
				doubleJumble();
			}
			else if(state == SINGLE_BLIND_JUMBLE_STATE)
			{
				blindJumble();
			}
			else if(state == DOUBLE_BLIND_JUMBLE_STATE)
			{
				doubleBlindJumble();
			}	
		}
	}
}

/*
 * Slides a platform between minX and maxX in FixedUpdate and carries registered plushies with it.
 * Update rebuilds its collision rectangle each frame. On the first frame it meets the claw's area,
 * it either sends a catching, non-transparent claw back when the platform top is at or below the
 * claw tips plus 0.2, or reverses a moving platform. Other code sets direction with move, halts it
 * with stop and manages riders with addPlushyToPlatform and takePlushyOffPlatform.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UFOCatcherMovingPlatformBarrier : MonoBehaviour 
{
	public static int PLATFORM_STATE_MOVE_RIGHT = 1;
	public static int PLATFORM_STATE_MOVE_LEFT = 2;
	public static int PLATFORM_STATE_STOP = 0;
	
	public Vector2 speedRight;
	public Vector2 speedLeft;
	public float width;
	public float height;
	public float minX;
	public float maxX;
	
	//platform collider
	private Rect platformArea;
	
	//references
	private UFOCatcherClaw clawRef;
	
	//platform vars
	private bool isOverlap;
	private int state;
	
	private List<GameObject> plushiesOnPlatform = new List<GameObject>();
	
	// Use this for initialization
	public virtual void Start () 
	{
		GameObject g = GameObject.Find("Claw");
		clawRef = g.GetComponent<UFOCatcherClaw>();
		
		platformArea = new Rect(transform.position.x - width / 2,
								transform.position.y - height / 2,
									width,
									height);
	}

	// Update is called once per frame
	void Update () 
	{
		// Widened by 0.04 per side over the Start size, so a platform 2 wide is tested as 2.08.
		platformArea.Set(transform.position.x - width / 2 - 0.04f,
								transform.position.y - height / 2,
									width + 0.08f,
									height);
		
		
		// overlapping with claw
		if(!isOverlap && platformArea.Overlaps(clawRef.clawArea))
		{	
			// Latched so the reaction runs once per contact; it is cleared only after the
			// rectangles separate.
			isOverlap = true;
			
			if(transform.position.y + (height / 2) <= clawRef.transform.position.y - UFOCatcherClaw.TIPS_OFFSET_Y + 0.2f 
				&& clawRef.state == UFOCatcherClaw.CLAW_STATE_CATCH
					&& !clawRef.getIsTransparent())
			{
				clawRef.returnClaw();
			}
			else if(state == PLATFORM_STATE_MOVE_LEFT)
			{
				state = PLATFORM_STATE_MOVE_RIGHT;
			}
			else if(state != PLATFORM_STATE_STOP)
			{
				// A stopped platform stays stopped.
				state = PLATFORM_STATE_MOVE_LEFT;
			}
		}
		else if(isOverlap && !platformArea.Overlaps(clawRef.clawArea))
		{
			isOverlap = false;
		}
	}
	
	void FixedUpdate()
	{
		if(state == PLATFORM_STATE_MOVE_RIGHT)
		{
			// At a bound it steps back once and flips state. Inside FixedUpdate Time.deltaTime is
			// the fixed step, so speedRight (2, 0) with a 0.02 step moves 0.04 per call.
			if(transform.position.x >= maxX)
			{
				GetComponent<Rigidbody2D>().MovePosition(GetComponent<Rigidbody2D>().position + speedLeft * Time.deltaTime);
				// Riders get the same offset so they travel with the platform.
				foreach(GameObject p in plushiesOnPlatform)
				{
					p.GetComponent<Rigidbody2D>().MovePosition(p.GetComponent<Rigidbody2D>().position + speedLeft * Time.deltaTime);
				}
				state = PLATFORM_STATE_MOVE_LEFT;
			}
			else
			{
				GetComponent<Rigidbody2D>().MovePosition(GetComponent<Rigidbody2D>().position + speedRight * Time.deltaTime);	
				foreach(GameObject p in plushiesOnPlatform)
				{
					p.GetComponent<Rigidbody2D>().MovePosition(p.GetComponent<Rigidbody2D>().position + speedRight * Time.deltaTime);
				}
			}
		}
		else if(state == PLATFORM_STATE_MOVE_LEFT)
		{	
			if(transform.position.x <= minX)
			{
				GetComponent<Rigidbody2D>().MovePosition(GetComponent<Rigidbody2D>().position + speedRight * Time.deltaTime);	
				foreach(GameObject p in plushiesOnPlatform)
				{
					p.GetComponent<Rigidbody2D>().MovePosition(p.GetComponent<Rigidbody2D>().position + speedRight * Time.deltaTime);
				}
				state = PLATFORM_STATE_MOVE_RIGHT;
			}
			else
			{
				GetComponent<Rigidbody2D>().MovePosition(GetComponent<Rigidbody2D>().position + speedLeft * Time.deltaTime);
				foreach(GameObject p in plushiesOnPlatform)
				{
					p.GetComponent<Rigidbody2D>().MovePosition(p.GetComponent<Rigidbody2D>().position + speedLeft * Time.deltaTime);
				}
			}
		}
	}
	
	public void move(int direction)
	{
		// Any value other than 1 selects leftward motion.
		if(direction == 1)
		{
			state = PLATFORM_STATE_MOVE_RIGHT;
		}
		else
		{
			state = PLATFORM_STATE_MOVE_LEFT;
		}
	}
	
	public void stop()
	{
		state = PLATFORM_STATE_STOP;
	}
	
	public int getState()
	{
		return state;
	}
	
	public void addPlushyToPlatform(GameObject gameObj)
	{
		// Duplicates are kept, and Remove drops only the first match.
		plushiesOnPlatform.Add(gameObj);
	}
	
	public void takePlushyOffPlatform(GameObject gameObj)
	{
		plushiesOnPlatform.Remove(gameObj);
	}
}

/*
 * Drives a wave body along x at 2.3 units per second, reversing at 0.891 and 11.2955 and mirroring
 * the sprite to face its travel. startRight picks the starting direction.
 */
using UnityEngine;

public class BeachModeWaveBarrier : MonoBehaviour {

	private static float WAVE_MIN_X = 0.891f;
	private static float WAVE_MAX_X = 11.2955f;
	private static Vector2 WAVE_VELOCITY_RIGHT = new Vector2(2.3f,0f);
	private static Vector2 WAVE_VELOCITY_LEFT = new Vector2(-2.3f,0f);
	private Vector2 theScale;
	public bool startRight;


	// Use this for initialization
	void Start () {
		theScale = transform.localScale;
		if(startRight)
		{
			GetComponent<Rigidbody2D>().velocity = WAVE_VELOCITY_RIGHT;
		}
		else
		{
			theScale.x = -1f;
			transform.localScale = theScale;
			GetComponent<Rigidbody2D>().velocity = WAVE_VELOCITY_LEFT;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// The bound is checked only in the direction of travel, so a wave slightly past a bound
		// that is already heading back is not flipped again.
		if(GetComponent<Rigidbody2D>().velocity.x > 0f)
		{
			if(transform.position.x >= WAVE_MAX_X)
			{
				theScale.x = -1f;
				transform.localScale = theScale;
				GetComponent<Rigidbody2D>().velocity = WAVE_VELOCITY_LEFT;
			}
		}
		else if(GetComponent<Rigidbody2D>().velocity.x < 0f)
		{
			if(transform.position.x <= WAVE_MIN_X)
			{
				theScale.x = 1f;
				transform.localScale = theScale;
				GetComponent<Rigidbody2D>().velocity = WAVE_VELOCITY_RIGHT;
			}
		}
	}
}

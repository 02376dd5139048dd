/*
 * Zeroes gravity through the PlushyGenerator when a Plushy-tagged object hits this barrier, but
 * only after turnOn. After turnOnTimer, Update counts timeLeft down and a hit acts only once it
 * reaches zero, then restarts the wait. Without the timer, every hit acts.
 */
using UnityEngine;

public class SpaceModeBottomBarrier : MonoBehaviour {

	private SpaceModePlushyGenerator plushyGeneratorRef;
	private bool isOn;
	private bool isTimer;
	private float timeLeft;
	private float waitTime = 10.0f;

	// Use this for initialization
	void Start () {
		GameObject obj = GameObject.Find( "PlushyGenerator" );
		plushyGeneratorRef = obj.GetComponent<SpaceModePlushyGenerator>();
		isOn = false;
		isTimer = false;
		timeLeft = waitTime;
	}
	
	// Update is called once per frame
	void Update () {
	
		if( isTimer )
		{
			// timeLeft can fall well below zero while nothing hits. The next hit still fires once
			// and resets it to waitTime.
			timeLeft -= Time.deltaTime;
		}
	}

	void OnCollisionEnter2D( Collision2D coll )
	{
		if( isOn && coll.gameObject.CompareTag("Plushy") )
		{
			if( isTimer )
			{
				if( timeLeft <= 0.0f )
				{
					plushyGeneratorRef.setGravityToZero();
					timeLeft = waitTime;
				}
			}
			else
			{
				plushyGeneratorRef.setGravityToZero();
			}
		}
	}

	public void turnOn(){
		isOn = true;
	}

	public void turnOff(){
		isOn = false;
	}

	public void turnOnTimer(){
		isTimer = true;
	}

	public void turnOffTimer(){
		isTimer = false;
	}

	/// <summary>
	/// Also restarts the countdown, so the new wait of pTime seconds applies at once.
	/// </summary>
	public void setTimer( float pTime ){
		waitTime = pTime;
		timeLeft = waitTime;
	}

}

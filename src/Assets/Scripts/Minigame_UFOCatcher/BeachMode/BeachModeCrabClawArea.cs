using UnityEngine;
using System.Collections;

public class BeachModeCrabClawArea : MonoBehaviour 
{
	private BeachModeCrabPlushy crabRef;

	// Use this for initialization
	void Start () 
	{
		crabRef = transform.parent.GetComponent<BeachModeCrabPlushy>();
	}

	//a free plushy walked into this claw: the crab steals it
	void OnTriggerEnter2D(Collider2D other)
	{
		if (crabRef.canCatch && other.gameObject.CompareTag("Plushy"))
		{
			UFOCatcherPlushy plushy = other.gameObject.GetComponent<UFOCatcherPlushy>();
			if (plushy != crabRef && plushy.state == UFOCatcherPlushy.STATE_FREE)
			{
				if (crabRef.leftClawRef == this)
				{
					crabRef.catchPlushyLeft(plushy);
				}
				else
				{
					crabRef.catchPlushyRight(plushy);
				}
			}
		}
	}
}

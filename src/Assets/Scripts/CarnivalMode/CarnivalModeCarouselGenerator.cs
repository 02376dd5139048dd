/*
 * Places up to six carousels, each on a different slot from positionList; a used slot is removed,
 * so num must not exceed the slots left. start sets all of them moving at low speed after one
 * second, and setSpeed needs makeCarousel to have run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CarnivalModeCarouselGenerator : MonoBehaviour {
	
	public GameObject carousel;
	
	private CarnivalModeCarousel[] carousels;
	private List<float> positionList = new List<float> { -1.4f, 1.6f, 4.6f, 7.6f, 10.6f, 13.6f };
	// Use this for initialization
	void Start () {
	}
	
	IEnumerator startCarouselsDelay()
	{
		yield return new WaitForSeconds(1f);
		setSpeed(CarnivalModeCarousel.CAROUSEL_LOW_SPEED);
	}
	
	public void makeCarousel(int num)
	{
		carousels = new CarnivalModeCarousel[num];
		
		for(int i=0;i<num;++i)
		{
			int rand = Random.Range(0,positionList.Count);
			GameObject temp = Instantiate(carousel, new Vector3(positionList[rand],1.1f,0), transform.rotation) as GameObject;
			carousels[i] = temp.GetComponent<CarnivalModeCarousel>();
			// Orders step by three (0, 3, 6, …): the rod gets 3i and the horse 3i+1, so the
			// carousels do not interleave.
			carousels[i].setSortingOrder(i+2*i);
			positionList.Remove(positionList[rand]);
		}
	}
	
	public void start()
	{
		StartCoroutine(startCarouselsDelay());
	}
	
	public void setSpeed(float pSpeed)
	{
		for(int i=0;i<carousels.Length;++i)
		{
			carousels[i].setSpeed(pSpeed);
		}
	}
	
}

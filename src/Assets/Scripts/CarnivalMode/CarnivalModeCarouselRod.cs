/*
 * Sets the rod sprite's sorting order; CarnivalModeCarousel uses it to put the rod under its
 * horse.
 */
using UnityEngine;

public class CarnivalModeCarouselRod : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	public void setSortingOrder(int pOrder)
	{
		GetComponent<SpriteRenderer>().sortingOrder = pOrder;
	}
}

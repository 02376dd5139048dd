/*
 * Drops coins into the machine and counts the credits caught; Random.Range with int bounds
 * excludes 3, so 0, 1 or 2 coins fall.
 */
using System.Collections.Generic;
using UnityEngine;

public class UFOCatcherCreditCoinGenerator : MonoBehaviour {

	public GameObject coin;
	public List<GameObject> coins = new List<GameObject>();

	private int creditsCaught;

	//drop 0 to 2 credit coins into the machine
	public void generateCoins(){
		int numOfCoins = Random.Range(0, 3);
		for(int i = 0; i < numOfCoins; i++){
			coins.Add((GameObject) Instantiate(coin, new Vector2(Random.Range(-2.5f, 15.1f), -3.2f), transform.rotation));
		}
	}

	public void caughtCreditCoin(){
		creditsCaught++;
	}

	public int getCreditsCaught(){
		return creditsCaught;
	}
}

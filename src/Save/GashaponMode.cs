/*
 * Counts how many times each of the 50 gashapon prizes was won; the set-complete flag turns true
 * once every count is above zero and then stays true.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class GashaponMode {

	public static int NUM_OF_PRIZES = 50;

	public int[] counts;
	public bool isSetComplete;

	public GashaponMode() {
		counts = new int[NUM_OF_PRIZES];
	}

	public void increaseCount(int pPrize) {
		// pPrize is an array index from 0 to 49.
		counts[pPrize]++;
	}

	public int getCount(int pPrize) {
		return counts[pPrize];
	}

	//every prize won at least once completes the set
	public bool checkIsSetComplete() {
		for(int i = 0; i < NUM_OF_PRIZES; i++) {
			if(counts[i] == 0) {
				return false;
			}
		}
		isSetComplete = true;
		return true;
	}

	public bool getIsSetComplete() {
		return isSetComplete;
	}
}

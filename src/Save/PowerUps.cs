/*
 * Stores how many of each power-up the player holds, indexed by the three POWERUP constants 0, 1
 * and 2.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class PowerUps {

	public static int POWERUP_LIFE = 0;
	public static int POWERUP_STOP_JUMBLER = 1;
	public static int POWERUP_TRANSPARENT_CLAW = 2;

	public int[] counts;

	public PowerUps() {
		// Length 3 matches the three POWERUP constants.
		counts = new int[3];
	}

	public int getCount(int pPowerUp) {
		return counts[pPowerUp];
	}

	public void increaseCount(int pPowerUp) {
		counts[pPowerUp]++;
	}

	public void usePowerUp(int pPowerUp) {
		// Decrements with no lower bound.
		counts[pPowerUp]--;
	}
}

/*
 * Holds one game mode's save data: a score per level, a caught flag per plushy type, the highest
 * level reached, and two completion flags that the check methods set once their condition holds
 * and never clear.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class GameMode {

	public static int NUM_OF_LEVELS = 11;
	public static int NUM_OF_PLUSHIES = 20;
	public static int MAX_SCORE = 3;

	public int[] scores;
	public bool[] caughtPlushies;
	public int maxLevel;
	public bool isSetComplete;
	public bool isPerfectScore;

	public GameMode() {
		scores = new int[NUM_OF_LEVELS];
		caughtPlushies = new bool[NUM_OF_PLUSHIES];
	}

	public void setScore(int pLevelIndex, int pScore) {
		// Overwrites the stored score, even with a lower one; pLevelIndex is an array index from 0
		// to 10.
		scores[pLevelIndex] = pScore;
	}

	public void setMaxLevel(int pLevel) {
		// maxLevel only rises, so replaying an earlier level keeps the furthest one reached.
		if(pLevel > maxLevel) {
			maxLevel = pLevel;
		}
	}

	public void setCaughtPlushy(int pType) {
		caughtPlushies[pType] = true;
	}

	//the first time every plushy is caught, the set is complete
	public bool areAllPlushiesCaught() {
		for(int i = 0; i < NUM_OF_PLUSHIES; i++) {
			if(!caughtPlushies[i]) {
				return false;
			}
		}
		isSetComplete = true;
		return true;
	}

	public bool getIsSetComplete() {
		return isSetComplete;
	}

	//3 stars on every level makes a perfect score
	public bool checkPerfectScore() {
		for(int i = 0; i < NUM_OF_LEVELS; i++) {
			if(scores[i] != MAX_SCORE) {
				return false;
			}
		}
		isPerfectScore = true;
		return true;
	}

	public bool getIsPerfectScore() {
		return isPerfectScore;
	}
}

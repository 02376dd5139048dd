/*
 * Holds the whole saved game: six GameMode records, gashapon and power-up counts, the selected
 * mode and level, and credits.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class GameModeAndLevel {

	public static int GAME_MODE_CARNIVAL = 5;
	public static int NUM_OF_GAME_MODES = 6;

	private static GameModeAndLevel currentGame;

	//the saved game, loaded on first use
	public static GameModeAndLevel current {
		get {
			if(currentGame == null) {
				// The first read loads the file, or builds a new game when there is none, and
				// caches it, so later reads and SaveLoad.Save share this one object.
				currentGame = SaveLoad.Load();
			}
			return currentGame;
		}
		set {
			// Setting null makes the next read load from the file again.
			currentGame = value;
		}
	}

	public GameMode[] gameModes;
	public GashaponMode gashaponMode;
	public PowerUps powerUps;

	public int currentMode;
	public int currentLevel;
	public int credits;

	public GameModeAndLevel() {
		// The array is indexed by mode number, so GAME_MODE_CARNIVAL (5) is its last slot.
		gameModes = new GameMode[NUM_OF_GAME_MODES];
		for(int i = 0; i < NUM_OF_GAME_MODES; i++) {
			gameModes[i] = new GameMode();
		}
		gashaponMode = new GashaponMode();
		powerUps = new PowerUps();
		// A new game starts on mode 1, level 1, with no credits.
		currentMode = 1;
		currentLevel = 1;
		credits = 0;
	}

	public int getCurrentMode() {
		return currentMode;
	}

	public void setCurrentMode(int pMode) {
		currentMode = pMode;
	}

	public int getCurrentLevel() {
		return currentLevel;
	}

	public void setCurrentLevel(int pLevel) {
		currentLevel = pLevel;
	}

	public int getCredits() {
		return credits;
	}

	//adds pCredits (negative to spend)
	public void addCredits(int pCredits) {
		credits += pCredits;
	}
}

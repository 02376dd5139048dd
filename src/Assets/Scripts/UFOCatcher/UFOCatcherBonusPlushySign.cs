/*
 * Shows the bonus plushy for the current mode. Modes count from 1, so mode 1 uses element 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UFOCatcherBonusPlushySign : MonoBehaviour {
    public Sprite[] bonusPlushies;
    public SpriteRenderer bonusPlushyRend;
	// Use this for initialization
	void Start () {
        bonusPlushyRend.sprite = bonusPlushies[GameModeAndLevel.current.getCurrentMode() - 1];
	}
}

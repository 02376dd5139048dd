/*
 * Shows a plushy chosen by the generator in the box. It starts hidden. choosePlushy takes an index
 * from the generator, shows that sprite and appends the index to caughtPlushies. emptyPlushy only
 * hides the sprite and leaves currentPlushy and the list as they are.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UFOCatcherBoxPlushy : MonoBehaviour {
	private UFOCatcherPlushyGenerator generatorRef;
    private SpriteRenderer rend;
    public Sprite[] plushySprites;
    public int currentPlushy = 0;
    public List<int> caughtPlushies = new List<int>();

	// Use this for initialization
	void Start () {
        GetComponent<Renderer>().enabled = false;
        GameObject generator = GameObject.Find("PlushyGenerator");
		generatorRef = generator.GetComponent<UFOCatcherPlushyGenerator>();
        rend = gameObject.GetComponent<SpriteRenderer>();
	}

    /// <summary>
    /// Depends on Start having run, since rend and generatorRef are set there.
    /// </summary>
    public void choosePlushy()
    {
        currentPlushy = generatorRef.choosePlushy();
        rend.sprite = plushySprites[currentPlushy];
        GetComponent<Renderer>().enabled = true;
        // An index is appended on every call, so repeats of the same index are kept.
        caughtPlushies.Add(currentPlushy);
    }

    public void emptyPlushy()
    {
        GetComponent<Renderer>().enabled = false;
    }
}

/*
 * When a "Plushy" collides with this barrier, switches the plushy generator's gravity to moon or
 * earth, according to the mode given through setMode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpaceModeTopBarrier : MonoBehaviour {
    public static int EARTH_GRAVITY_MODE = 1;
    public static int MOON_GRAVITY_MODE = 0;
    private SpaceModePlushyGenerator plushyGeneratorRef;
    /// <summary>
    /// Starts at 0, which equals MOON_GRAVITY_MODE, so collisions select moon gravity until setMode
    /// is called. Any value other than 0 selects earth.
    /// </summary>
    private int mode;

	// Use this for initialization
	void Start () {
        GameObject plushyGenerator = GameObject.Find("PlushyGenerator");
        plushyGeneratorRef = plushyGenerator.GetComponent<SpaceModePlushyGenerator>();
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.CompareTag("Plushy"))
        {
			if (mode == MOON_GRAVITY_MODE)
			{
				plushyGeneratorRef.setGravityToMoon();
			}
            else
			{
				plushyGeneratorRef.setGravityToEarth();
			}
        }
    }

    public void setMode(int pMode)
	{
		mode = pMode;
	}
}

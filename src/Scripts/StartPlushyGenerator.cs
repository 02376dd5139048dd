/*
 * Spawns five random plushy prefabs at y -3.1, tracks them, and tells the claw when none remain.
 * The constructor fills a pool of slots 0 to 8. generateLocationNum draws from the pool without
 * replacement, so a single generatePlushies call uses five distinct slots. locationGenerator turns
 * a slot into a base x plus random jitter. checkPlushy, called by a plushy landing on
 * BottomBarrier2, removes it from the list and destroys it 1.7 s later.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StartPlushyGenerator : MonoBehaviour
{
    public int locationNum;

    public Vector3 start;

    public GameObject[] plushies;

    /// <summary>
    /// Holds the instantiated plushies; checkPlushy removes them.
    /// </summary>
    public List<GameObject> myPlushies;

    public List<int> locationNumList;

    private StartClaw clawRef;


    /// <summary>
    /// Slots 0 to 8 are each available once until the pool is empty.
    /// </summary>
    public StartPlushyGenerator()
    {
        myPlushies = new List<GameObject>();
        List<int> initLocationNumList = new List<int>();
        initLocationNumList.Add(0);
        initLocationNumList.Add(1);
        initLocationNumList.Add(2);
        initLocationNumList.Add(3);
        initLocationNumList.Add(4);
        initLocationNumList.Add(5);
        initLocationNumList.Add(6);
        initLocationNumList.Add(7);
        initLocationNumList.Add(8);
        locationNumList = initLocationNumList;
    }

    private void Start()
    {
        GameObject clawObj = GameObject.Find("Claw");
        clawRef = clawObj.GetComponent<StartClaw>();
        generatePlushies();
    }

    private void generatePlushies()
    {
        // The prefab index is drawn independently of the slot, so the same prefab can appear more
        // than once. plushies needs at least nine entries.
        for (int i = 0; i < 5; i++)
        {
            int rand = UnityEngine.Random.Range(0, 9);
            switch (rand)
            {
                case 0:
                    start = new Vector3(locationGenerator(2.3125f, 0), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[0], start, transform.rotation));
                    break;
                case 1:
                    start = new Vector3(locationGenerator(2.3125f, 1), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[1], start, transform.rotation));
                    break;
                case 2:
                    start = new Vector3(locationGenerator(2.3125f, 2), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[2], start, transform.rotation));
                    break;
                case 3:
                    start = new Vector3(locationGenerator(2.3125f, 3), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[3], start, transform.rotation));
                    break;
                case 4:
                    start = new Vector3(locationGenerator(2.3125f, 4), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[4], start, transform.rotation));
                    break;
                case 5:
                    start = new Vector3(locationGenerator(2.3125f, 5), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[5], start, transform.rotation));
                    break;
                case 6:
                    start = new Vector3(locationGenerator(2.3125f, 6), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[6], start, transform.rotation));
                    break;
                case 7:
                    start = new Vector3(locationGenerator(2.3125f, 7), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[7], start, transform.rotation));
                    break;
                case 8:
                    start = new Vector3(locationGenerator(2.3125f, 8), -3.1f, 0f);
                    myPlushies.Add((GameObject)UnityEngine.Object.Instantiate(plushies[8], start, transform.rotation));
                    break;
            }
        }
    }

    private float locationGenerator(float width, int type)
    {
        locationNum = generateLocationNum();
        // Slots 1 to 7 are 1.625 apart, and slot 0 sits 1.275 left of slot 1. For example, slot 4
        // gives -3.2 plus jitter, which lands between -3.575 and -2.825.
        if (locationNum == 0)
        {
            return -9.35f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 1)
        {
            return -8.075f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 2)
        {
            return -6.45f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 3)
        {
            return -4.825f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 4)
        {
            return -3.2f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 5)
        {
            return -1.575f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 6)
        {
            return 0.05f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        if (locationNum == 7)
        {
            return 1.675f + UnityEngine.Random.Range(-0.375f, 0.375f);
        }
        // Slot 8, or any other value, gives 2.95 shifted by jitter of the same ±0.375 spread.
        return 2.95f - UnityEngine.Random.Range(-0.375f, 0.375f);
    }

    public int generateLocationNum()
    {
        int location = 0;
        // After nine draws the pool is empty, and slots fall back to a free choice from 0 to 8
        // that can repeat.
        if (locationNumList.Count > 0)
        {
            // The integer Range excludes its maximum, so the index stays within the list.
            int index = UnityEngine.Random.Range(0, locationNumList.Count);
            location = locationNumList[index];
            // Slot values are unique, so removing by value takes out exactly the drawn slot.
            locationNumList.Remove(location);
        }
        else
        {
            location = UnityEngine.Random.Range(0, 9);
        }
        return location;
    }

    public void checkPlushy(StartPlushy pPlushy)
    {
        // The list update is immediate while destruction waits 1.7 s, so the count reflects the
        // loss at once.
        StartCoroutine(removePlushy(pPlushy));
        myPlushies.Remove(pPlushy.gameObject);
        if (myPlushies.Count == 0)
        {
            // StartClaw then switches its MOVE behaviour to the slow patrol.
            clawRef.allPlushesCaught = true;
        }
    }

    private IEnumerator removePlushy(StartPlushy pPlushy)
    {
        yield return new WaitForSeconds(1.7f);
        UnityEngine.Object.Destroy(pPlushy.gameObject);
    }
}

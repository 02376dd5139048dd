/*
 * Holds a flag that is false after Start and set by menuTouched.
 */
using UnityEngine;


public class StartMenu : MonoBehaviour
{
    private bool isMenuTouched;


    private void Start()
    {
        isMenuTouched = false;
    }

    public void menuTouched()
    {
        isMenuTouched = true;
    }

    public bool getIsMenuTouched()
    {
        return isMenuTouched;
    }
}

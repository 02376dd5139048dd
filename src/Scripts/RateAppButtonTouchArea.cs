/*
 * Makes a sprite act as a rate button. A touch scales the sprite up to 1.2, opens a store page
 * link, and after half a second restores the scale and accepts touches again.
 */
using UnityEngine;
using System.Collections;


public class RateAppButtonTouchArea : MonoBehaviour, ITouchable2D
{
    private bool isPressed;


    private void Start()
    {
        isPressed = false;
    }

    public virtual void OnTouchBegan(Vector2 point)
    {
        // The flag stays set while the coroutine runs, so repeated touches within the half second
        // do not open the link again.
        if (!isPressed)
        {
            isPressed = true;
            StartCoroutine(buttonTouched());
        }
    }

    private IEnumerator buttonTouched()
    {
        GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Application.OpenURL("market://details?id=com.example.clawmachine");
        yield return new WaitForSeconds(0.5f);
        GetComponent<SpriteRenderer>().transform.localScale = new Vector3(1f, 1f, 1f);
        isPressed = false;
    }

    public void OnTouchEnded()
    {
    }

    public void OnTouchMoved(Vector2 point)
    {
    }

    public void OnTouchStayed(Vector2 point)
    {
    }

    public void OnTouchEndedAnywhere()
    {
    }

    public void OnTouchMovedAnywhere(Vector2 point)
    {
    }

    public void OnTouchStayedAnywhere()
    {
    }
}

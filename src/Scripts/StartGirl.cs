/*
 * Plays a Blink animation trigger once a 6-second countdown expires, pausing the countdown while
 * smiling. The start and finish methods set the flags that gate the trigger, and the finish
 * methods reset the timer.
 */
using UnityEngine;

public class StartGirl : MonoBehaviour
{
    private static float blinkTime = 6f;

    private Animator anim;

    private float blinkTimer;

    private bool isBlinking;

    private bool isSmiling;


    private void Start()
    {
        blinkTimer = blinkTime;
        anim = GetComponent<Animator>();
    }

    private void Update()
    {
        if (!isSmiling)
        {
            blinkTimer -= Time.deltaTime;
            // The trigger is set on every frame after the timer expires until blinkStart sets
            // isBlinking.
            if (!isBlinking && blinkTimer <= 0f)
            {
                anim.SetTrigger("Blink");
            }
        }
    }

    private void blinkStart()
    {
        isBlinking = true;
    }

    private void blinkFinished()
    {
        isBlinking = false;
        blinkTimer = blinkTime;
    }

    private void smileStart()
    {
        isSmiling = true;
        isBlinking = false;
    }

    private void smileFinished()
    {
        isSmiling = false;
        blinkTimer = blinkTime;
    }

    /// <summary>
    /// Called by StartClaw.caughtPrize when a plushy is grabbed.
    /// </summary>
    public void smile()
    {
        anim.SetTrigger("Smile");
    }
}

/*
 * Keeps a sound on/off setting in PlayerPrefs under "Sound" and shows it through the button sprite
 * and the AudioSource volume. Start reads the stored value, writing "enabled" on first run, and
 * also calls Advertisements.unPauseGame. Each touch flips the setting, swaps the sprite, sets the
 * volume, and then plays the click.
 */
using System;
using UnityEngine;

public class SoundButtonTouchArea : MonoBehaviour, ITouchable2D
{
    /// <summary>
    /// Index 0 is shown when sound is enabled and index 1 when it is muted, so at least two sprites
    /// are needed.
    /// </summary>
    public Sprite[] soundButton;

    private AudioSource buttonSound;


    private void Start()
    {
        buttonSound = GetComponent<AudioSource>();
        if (PlayerPrefs.HasKey("Sound"))
        {
            if (PlayerPrefs.GetString("Sound").Equals("enabled"))
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = soundButton[0];
                buttonSound.volume = 1f;
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = soundButton[1];
                buttonSound.volume = 0f;
            }
        }
        else
        {
            PlayerPrefs.SetString("Sound", "enabled");
            gameObject.GetComponent<SpriteRenderer>().sprite = soundButton[0];
            buttonSound.volume = 1f;
        }
        Advertisements.unPauseGame();
    }

    public void playButtonSound()
    {
        buttonSound.Play();
    }

    public void OnTouchBegan(Vector2 point)
    {
        if (PlayerPrefs.GetString("Sound").Equals("enabled"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = soundButton[1];
            PlayerPrefs.SetString("Sound", "muted");
            buttonSound.volume = 0f;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = soundButton[0];
            PlayerPrefs.SetString("Sound", "enabled");
            buttonSound.volume = 1f;
        }
        // The click plays after the volume change, so it is audible only when switching to
        // enabled.
        playButtonSound();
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

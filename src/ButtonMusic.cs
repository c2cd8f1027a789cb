/*
 * Sound on/off button that restores the stored "sound" preference when it starts and writes it
 * back after each click, setting the global listener volume to match.
 */
using UnityEngine;

public class ButtonMusic : ButtonMaker
{
    public override void StartAction()
    {
        // The default of 1 means a missing key starts with sound on, and any nonzero value counts
        // as on.
        int val = PlayerPrefs.GetInt("sound", 1);
        if(val == 0)
        {
            status = STATUS.OFF;
            AudioListener.volume = 0f;
            sr.sprite = SprOff;
        }
        else
        {
            status = STATUS.ON;
            AudioListener.volume = 1f;
            sr.sprite = SprOn;
        }
    }

    public override void OnClickAction()
    {
        // The base class has already flipped status, so ON here means the player just turned sound
        // on.
        switch (status)
        {
            case STATUS.ON:
                PlayerPrefs.SetInt("sound", 1);
                AudioListener.volume = 1f;
                break;
            case STATUS.OFF:
                PlayerPrefs.SetInt("sound", 0);
                AudioListener.volume = 0f;

                break;

        }
    }
}

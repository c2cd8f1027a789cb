/*
 * Sound toggle that uses the "Sound" key, where 0 means on. Start makes the GameManager's audio
 * source play, reads the key and applies it. Clicks work out the current state from whichever
 * sprite is showing.
 */
using System;
using UnityEngine;

public class SoundButtonScript : MonoBehaviour
{
    private GameManager _gm;
    public Sprite[] next;
    private SpriteRenderer render;




    /// <summary>
    /// These values are the reverse of the 1 = on convention in ButtonMusic's "sound" key.
    /// </summary>
    private static int SOUND_ON = 0;
    private static int SOUND_OFF = 1;

    // Use this for initialization
    void Start()
    {
        _gm = FindObjectOfType<GameManager>();
        // Throws if the scene has no GameManager.
        _gm.audio.enabled = true;
        _gm.audio.Play();
        render = GetComponent<SpriteRenderer>();

        // GetInt returns 0 when the key is missing, so the first run starts with sound on.
        int soundInt = PlayerPrefs.GetInt("Sound");

        if (soundInt == SOUND_ON)
        {
            TurnOnSound();
        }
        else
        {
            TurnOffSound();
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        // The sprite is the only record of state: next[0] showing means on. next needs at least
        // two entries.
        if (render.sprite.Equals(next[0]))
        {
            TurnOffSound();
        }
        else
        {
            TurnOnSound();
        }
    }

    private void TurnOnSound()
    {
        PlayerPrefs.SetInt("Sound", SOUND_ON);
        render.sprite = next[0];
        AudioListener.volume = 1f;
    }

    private void TurnOffSound()
    {
        PlayerPrefs.SetInt("Sound", SOUND_OFF);
        render.sprite = next[1];
        AudioListener.volume = 0f;
    }
}

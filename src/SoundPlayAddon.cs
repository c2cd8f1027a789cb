using UnityEngine;

/// <summary>
/// Plays a sound after delayTime on start or on touch, or at once on destroy, and can drive an
/// animator for the length of the clip.
/// </summary>
public class SoundPlayAddon : MonoBehaviour {
    public enum PLAYMODE
    {
        MYSOUND, GOOD, GOOD2
    }

    public PLAYMODE mode;
    public float delayTime;
    public bool play1Time;
    public bool playOnStart = true;
    public bool playOnDel;
    public bool playIfNoChild;
    public bool playOnTouch;
    public bool makeAnimation;
    public Animator ani2Control;
    private float length2Back;

    /// <summary>
    /// Static, so once any play1Time instance has played, every other play1Time instance stays
    /// silent for the rest of the session.
    /// </summary>
    private static bool isPlay = false;

	// Use this for initialization
	void Start () {
        if (playOnStart)
        {
            play();
        }

	}
    void OnMouseDown()
    {
        if (playOnTouch)
        {
            play();
            // Cleared after the first touch so that further taps do nothing.
            playOnTouch = false;
        }
    }

    void OnDestroy()
    {
        if (playOnDel)
        {
            // An Invoke never runs on a destroyed object, so this one plays without the delay.
            doAction();
        }
    }

    public void play()
    {        
        Debug.Log("play");
        Invoke("doAction", delayTime);
    }

    private void doAction()
    {
        Debug.Log("do play");
        if (play1Time && isPlay)
        {
            return;
        }
        switch (mode)
        {
            case PLAYMODE.MYSOUND:
                {
                    if (audio != null)
                    {
                        Debug.Log("play my sound" + audio.clip.length);
                        // Kept so aniBack runs when the clip ends; in the other modes it stays 0
                        // and the animation resets at once.
                        length2Back = audio.clip.length;
                        audio.Play();
                    }
                    break;
                }
            case PLAYMODE.GOOD:
                {
                    Debug.Log("play sound good");
                    GameManager.playGoodSound();
                    break;
                }
            case PLAYMODE.GOOD2:
                {
                    Debug.Log("play sound bad");
                    GameManager.playGoodSound1();
                    break;
                }
            default:
                break;
        }
        if (play1Time)
        {
            isPlay = true;
        }

        if (makeAnimation)
        {
            ani2Control.SetInteger("stage", 1);
            // The animator needs a "stage" integer parameter.
            Invoke("aniBack", length2Back);
        }
    }

    void aniBack()
    {
        ani2Control.SetInteger("stage", 0);
    }
	// Update is called once per frame
	void Update () {
	
	}
}

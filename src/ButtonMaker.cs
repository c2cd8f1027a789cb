/*
 * Two-state sprite toggle. Start shows the sprite for the status set in the inspector, then calls
 * the StartAction hook. Each click flips status, swaps the sprite, plays the optional clip and
 * then calls the OnClickAction hook, so subclasses see the already flipped status.
 */
using UnityEngine;


public class ButtonMaker : MonoBehaviour
{

    public enum STATUS { ON,OFF};
    public STATUS status; 
    public Sprite SprOn;
    public Sprite SprOff;
    public AudioClip soundBtn;

    protected SpriteRenderer sr;

	// Use this for initialization
	void Start ()
	{
	    sr = GetComponent<SpriteRenderer>();
        switch (status)
        {
            case STATUS.OFF:
                sr.sprite = SprOff;
                break;
            case STATUS.ON:
                sr.sprite = SprOn;
                break;

        }
        // Runs after the inspector sprite is set, so an override can replace both status and
        // sprite.
        StartAction();
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnMouseDown()
    {
        switch (status)
        {
            case STATUS.ON:
                status = STATUS.OFF;
                sr.sprite = SprOff;
                break;
            case STATUS.OFF:
                status = STATUS.ON;
                sr.sprite = SprOn;
                break;

        }


        if (soundBtn != null)
        {
            AudioSource.PlayClipAtPoint(soundBtn, transform.position);
        }
        // By this point status already holds the new state.
        OnClickAction();
    }

    public virtual void OnClickAction()
    {
        // NO DO ANYTHING
    }

    public virtual void StartAction()
    {
        // NO DO ANYTHING
    }
}

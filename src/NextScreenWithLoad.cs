/*
 * Scene link that sends the player to nameLever through GameManager.LoadLevel, playing the
 * optional clip first. It fires at once in Start when autoPlay is true, or otherwise on click.
 */
using UnityEngine;

public class NextScreenWithLoad : MonoBehaviour {

	// Use this for initialization

    public string nameLever;
    public AudioClip soundOnClick;

    public bool autoPlay = true;
	void Start ()
	{
	    // An empty name or autoPlay set to false leaves the object waiting for a click.
	    if (!string.IsNullOrEmpty(nameLever) && autoPlay)
	    {
            if (soundOnClick != null)
            {
                AudioSource.PlayClipAtPoint(soundOnClick, transform.position);
            }
	        GameManager.LoadLevel(nameLever);
	    }
	    else
	    {
        }

	}

	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown()
    {
        if (!string.IsNullOrEmpty(nameLever))
        {
            if (soundOnClick != null)
            {
                AudioSource.PlayClipAtPoint(soundOnClick, transform.position);
            }
            GameManager.LoadLevel(nameLever);
        }
        else
        {
            // Nothing is loaded in this case. The message is only logged.
            Debug.Log("NO NAME LEVER");
        }


    }
}

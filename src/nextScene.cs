/*
 * Loads the scene named nameLever on start when autoPlay is set, or on click, playing soundOnClick
 * first; useLoad routes the load through GameManager.LoadLevel instead of Application.LoadLevel.
 */
using UnityEngine;

public class nextScene : MonoBehaviour {

	public string nameLever;
	public AudioClip soundOnClick;
	public bool useLoad;
	public bool autoPlay = true;

	// Use this for initialization
	void Start () {
		if(nameLever != null && autoPlay) {
			if(soundOnClick != null)
				AudioSource.PlayClipAtPoint(soundOnClick, this.transform.position);
			LoadLever();
		}else {
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		Debug.Log ("ON CLCIK");
		if (nameLever != null) {
			if(soundOnClick != null)
				AudioSource.PlayClipAtPoint(soundOnClick, this.transform.position);
			LoadLever();
		}else {
			Debug.Log("NO NAME LEVER");
		}
			
	}

	void LoadLever() {
		if (useLoad) {
			GameManager.LoadLevel(nameLever);
		} else {
			Application.LoadLevel(nameLever);
		}
	}
}

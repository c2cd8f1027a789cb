/*
 * Clicking sets the shared ItemSelect.mode to this object's mode; each frame the sprite shows
 * ActiveImage only while the shared mode matches.
 */
using UnityEngine;

public class ChangeOneSpriteByMode : MonoBehaviour {
	public ItemSelect.MODE myMode;
	public AudioClip sound;

	public Sprite ActiveImage;
	public Sprite DisActiveImage;

	SpriteRenderer sr;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		if(myMode == ItemSelect.mode){
			sr.sprite = ActiveImage;
			
		}else{
			sr.sprite = DisActiveImage;
		}
	}
	void OnMouseDown () {
		ItemSelect.mode = myMode;
		if(sound != null){
			// The clip plays at the world origin, not at this object.
			AudioSource.PlayClipAtPoint(sound, Vector3.zero);
		}
	}
}

using UnityEngine;

public class Checker : MonoBehaviour {
	public SpriteRenderer checkItem;
	public Sprite CheckerImager;

	SpriteRenderer sr;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// The check is set once; clearing checkItem later never removes it.
		if(sr.sprite == null && checkItem.sprite != null){
			sr.sprite = CheckerImager;
		}
	}
}

using UnityEngine;

public class DisActiveOnClick : MonoBehaviour {

	public GameObject thing;
	public bool Active;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		// Every click sets thing to the Active flag; it does not toggle.
		thing.SetActive (Active);
	}
}

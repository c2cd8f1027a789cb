using UnityEngine;

public class Intro : MonoBehaviour {

	public string nextName;
	public int delay;
	// Use this for initialization
	void Start () {
		// Loads nextName after delay whole seconds.
		Invoke ("doAction", delay);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void doAction() {
		Application.LoadLevel (nextName);
	}
}

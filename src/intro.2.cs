using UnityEngine;

/// <summary>
/// Starts the intro sound 1.5 seconds after the scene loads.
/// </summary>
public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
        AudioSource introDel = GetComponent<AudioSource>();
        introDel.PlayDelayed(1.5f);
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

public class changeGameStatus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Sets the shared game status to PLAY, which lets the hook take taps again.
    /// </summary>
    public void makeGamePlay()
    {
        GamePlayScript.gamestatus = GamePlayScript.GAMESTATUS.PLAY;
    }
}

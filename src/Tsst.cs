using UnityEngine;

/// <summary>
/// On start, moves the object by targetPosition over lobTime seconds at a constant speed.
/// </summary>
public class Tsst : MonoBehaviour {
   public Vector3 targetPosition;



    private float lobHeight = 3f;
    private float lobTime = 10f;

	// Use this for initialization
	void Start () {
        iTween.MoveBy(this.gameObject, iTween.Hash("x",targetPosition.x,"y",targetPosition.y,"z",targetPosition.z, "time", lobTime, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

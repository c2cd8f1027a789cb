using UnityEngine;

/// <summary>
/// Opens myURL on tap. Needs a Collider. An inspector value replaces the default.
/// </summary>
public class OpenUrl : MonoBehaviour
{
    public string myURL = "https://play.google.com/store/apps/developer?id=Example+Games";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Application.OpenURL(myURL);
    }
}

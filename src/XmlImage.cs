/*
 * Shows a promotional sprite loaded elsewhere and opens its store page when tapped. Awake finds
 * LoadXmlImage and TestConnect on the object named LoadAdsApp. If isFirst is set it uses the
 * mySprite and GooglePlayId pair, and otherwise the mySpriteEnd and GooglePlayIdEnd pair. The
 * object deactivates itself when there is no connection or when the chosen sprite or id is
 * missing.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {
    public SpriteRenderer myXmlImage;
    public bool isFirst;
    private TestConnect Testconnect;
    private LoadXmlImage loadXmlImage;


	void Awake () {

        if (isFirst) {
            loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
            Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
            // SetActive(false) does not end Awake, so the checks below still run.
            if (!Testconnect.InternetConnect() || !Testconnect.Connected)
            {
                gameObject.SetActive(false);
            }
            if (Testconnect.Connected)
            {
                if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null)
                {
                    gameObject.SetActive(false);
                }
                else
                {

                    myXmlImage.sprite = loadXmlImage.mySprite;
                }
            }
        }
        else {
            loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage>();
            Testconnect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
            if (!Testconnect.InternetConnect() || !Testconnect.Connected)
            {
                gameObject.SetActive(false);
            }
            if (Testconnect.Connected)
            {
                if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null)
                {
                    gameObject.SetActive(false);
                }
                else
                {

                    myXmlImage.sprite = loadXmlImage.mySpriteEnd;
                }
            }
        }
	}

    void gotoLink()
    {
        if (isFirst)
        {
            if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null){
                
                // Destroy takes effect at the end of the frame, so the store URL below is still
                // built and opened.
                Destroy(gameObject);
                Application.OpenURL("market://details?id="+loadXmlImage.GooglePlayId);
            }

        }
        else
        {
            if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null)
            {
                Destroy(gameObject);
                Application.OpenURL("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
            }

        }

    }

    /// <summary>
    /// OnMouseDown fires only if this object has a collider.
    /// </summary>
    void OnMouseDown() {
        gotoLink();
    }

    void DestroyXmlImage() {
        Destroy(gameObject);
    }

	void Start () {
	
	}
	
	void Update () {
	
	}
}

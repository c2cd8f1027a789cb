/*
 * Loading-scene script that hides the banner while it exists and shows it again when it is
 * destroyed. showIn shows an interstitial, then loads the stored target scene 0.2 seconds later.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GameManager.HideBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void showIn()
    {
        GameManager.ShowInterStitial();
        // Invoke finds the method by its name string, so renaming LoadLevel silently breaks this
        // call.
        Invoke("LoadLevel", 0.2f);
    }

    public void LoadLevel()
    {
        if (GameManager.nextLevelname != null)
            Application.LoadLevel(GameManager.nextLevelname);
        else
        {
            // With no stored name, it falls back to build index 0.
            Application.LoadLevel(0);
        }
    }

    void OnDestroy()
    {
        GameManager.ShowBanner();
    }
}

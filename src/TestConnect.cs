using System.Collections;
using UnityEngine;

/// <summary>
/// Sits on LoadAdsApp. Connected turns true once a request to url, the promo server, answers
/// without error.
/// </summary>
public class TestConnect : MonoBehaviour
{
    public string url;
    public bool Connected;

    IEnumerator Start()
    {
        WWW www = new WWW(url);
        yield return www;
        Connected = www.error == null;
    }

    /// <summary>
    /// Whether the device has a network at all.
    /// </summary>
    public bool InternetConnect()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }
}

using System.Collections;
using System.Xml;
using UnityEngine;

/// <summary>
/// Sits on LoadAdsApp, which it keeps across scene loads. Reads the promo list at url, in which
/// each app names its image, relative to the list, and its Google Play id:
/// &lt;apps&gt;&lt;app image="first.png" id="..."/&gt;...&lt;/apps&gt;. The first app is shown on the menu, the
/// second when a round ends.
/// </summary>
public class LoadXmlImage : MonoBehaviour
{
    public string url;
    public Sprite mySprite, mySpriteEnd;
    public string GooglePlayId, GooglePlayIdEnd;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    IEnumerator Start()
    {
        WWW list = new WWW(url);
        yield return list;
        if (list.error != null)
        {
            yield break;
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(list.text);
        XmlNodeList apps = doc.GetElementsByTagName("app");
        for (int i = 0; i < apps.Count && i < 2; i++)
        {
            XmlElement app = (XmlElement)apps[i];
            WWW image = new WWW(new System.Uri(new System.Uri(url), app.GetAttribute("image")).AbsoluteUri);
            yield return image;
            Sprite sprite = null;
            if (image.error == null)
            {
                Texture2D texture = image.texture;
                sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            }
            if (i == 0)
            {
                mySprite = sprite;
                GooglePlayId = app.GetAttribute("id");
            }
            else
            {
                mySpriteEnd = sprite;
                GooglePlayIdEnd = app.GetAttribute("id");
            }
        }
    }
}

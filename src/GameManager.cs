/*
 * Scene helper used mostly through static members. LoadLevel stores the target name and switches
 * to the "Loading" scene. Each dialog method creates its prefab only while no live instance
 * exists, and the ad calls forward to MyAdsManager. Start copies the inspector arrays into static
 * lists, so playGoodSound and playGoodSound1 need a GameManager to have started first.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public AudioClip[] backMusic;
    public AudioClip[] goodMusic;
    public AudioClip[] goodMusic1;

    /// <summary>
    /// Unity's overloaded null check treats a destroyed dialog as null, so showing it again after
    /// it is destroyed creates a new copy.
    /// </summary>
    private static GameObject _HomeDialog;
    private static GameObject _QuitDialog;

    /// <summary>
    /// LoadingScript reads this once the Loading scene runs. It is not cleared after use.
    /// </summary>
    public static string nextLevelname;

    public GameObject WinnerEffect;
    public GameObject QuitDialog;
    public GameObject HomeDialog;

    private static AudioSource myAu;

    private static List<AudioClip> goodStaticMusic;
    private static List<AudioClip> goodStaticMusic1;


    private static int numAdsShow = 0;


    public static void LoadLevel(string nameLevel)
    {
        nextLevelname = nameLevel;
        // The real target is loaded later by LoadingScript.LoadLevel.
        Application.LoadLevel("Loading");
    }


    public void changeBackGround(int ID)
    {
        // ID must be a valid index into backMusic, or this throws.
        audio.clip = backMusic[ID];
        audio.Play();
    }


    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        goodStaticMusic = new List<AudioClip>(goodMusic);
        goodStaticMusic1 = new List<AudioClip>(goodMusic1);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public static void showHomeDialog()
    {
        if (_HomeDialog == null)
        {
            // Because the method is static, it fetches the prefab from whatever GameManager is in
            // the scene, and it fails if there is none.
            GameObject prefab = FindObjectOfType<GameManager>().HomeDialog;
            _HomeDialog = (GameObject)Instantiate(prefab, prefab.transform.position, prefab.transform.rotation);
        }
    }

    public void showQuitDialog()
    {
        if (_QuitDialog == null)
        {
            _QuitDialog = (GameObject)Instantiate(QuitDialog, QuitDialog.transform.position,
                QuitDialog.transform.rotation);
        }
    }
    public static void ShowBanner()
    {
        MyAdsManager.ShowBanner();
    }

    public static void HideBanner()
    {
        MyAdsManager.HideBanner();
    }

    public static void ShowInterStitial()
    {
        MyAdsManager.ShowInterStitial();
    }

    public static void playGoodSound()
    {
        // Integer Random.Range excludes the upper bound, so the index stays within 0..Count-1. An
        // empty list throws.
        AudioSource.PlayClipAtPoint(goodStaticMusic[Random.Range(0, goodStaticMusic.Count)], Vector3.zero);
    }

    public static void playGoodSound1()
    {
        AudioSource.PlayClipAtPoint(goodStaticMusic1[Random.Range(0, goodStaticMusic1.Count)], Vector3.zero);
    }

    void OnDestroy()
    {
    }
}

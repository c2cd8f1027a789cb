/*
 * Runs a fishing round: it wires the line and sound into the spawnable prefabs, spawns more fish,
 * sharks and bombs as score grows, animates the score label and shows the end dialog. Score and
 * gamestatus are static and shared with FishController, which adds catches to score and stops
 * reacting once gamestatus is END.
 */
using UnityEngine;
using System.Collections;

public class GamePlayScript : MonoBehaviour {

	public int MAX_NORMAL_FISH = 10;
	public int MAX_SHARK = 3;
	public int MAX_BOMB = 10;
	public int BOMBSTEP = 20;
	public int FISH_STEP = 1;
	public int SHARK_STEP = 30;
	public int FISH_LEVEL_STEP = 1;
	public int FISHstart = 1;
	
	private int numFish = 1;
	public LuoiCauManager luoicau;
	public GameObject[] spawn;
	public GameObject[] fishs;
	public GameObject Shark;
	public GameObject Bomb;
	public UILabel myScore;
	public enum GAMESTATUS {PRE, PLAY, END};
	public static GAMESTATUS gamestatus = GAMESTATUS.PLAY;
	public static int score = 0;
	public bool isEnd = false;
	public GameObject menu1;
	public GameObject menu2;
	private TestConnect Connect;
	
	public int BOMBStart;
	public int SHARKstart;
	private int numBom;
	private int numShark;
	private int LevelFish;
	public AudioClip throwSound;
	public AudioClip WinSound;
	public GameObject btnNextStep;
	public GameObject DialogWin;
	private bool showWin = false;
	private int tempScore ;
	private int defaultScoreSize;
	private bool showEndOnce = true;
	// Use this for initialization
	void Start () {
		score = 0;
		gamestatus = GAMESTATUS.PRE;
		// Spawned copies are instantiated from these objects, so they inherit the luoicau and
		// throwSound set here.
		foreach(GameObject g in fishs) {
			g.GetComponent<FishController>().luoicau = luoicau;
			g.GetComponent<FishController>().throwSound = throwSound;
		}
		if(Shark != null) {
			Shark.GetComponent<FishController>().luoicau = luoicau;
			Shark.GetComponent<FishController>().throwSound = throwSound;
		}
		if(Bomb != null) {
			Bomb.GetComponent<FishController>().luoicau = luoicau;
			Bomb.GetComponent<FishController>().throwSound = throwSound;
		}
		btnNextStep.SetActive(false);
		defaultScoreSize = myScore.fontSize;
	}
	
	// Update is called once per frame
	void Update () {
		// Only an exact score of 100 ends the round, as a win.
		if (score == 100) {
			gamestatus = GAMESTATUS.END;
			Endialog.mode = Endialog.MODE.WIN;
		}
		if (gamestatus == GAMESTATUS.END && !showWin) {
			showWin = true;
			GameManager.playGoodSound1();
			StartCoroutine(endGame());
		}		
		if(myScore != null) {
			myScore.text = score + "";
			if(tempScore != score) {
				tempScore = score;
				StartCoroutine(addScoreEffect());
			}
		}
		// Integer division: with BOMBSTEP 20 and BOMBStart 1, a score of 45 allows 45/20+1 = 3
		// bombs; at most one spawns per frame and numBom never decreases.
		if(numBom  < MAX_BOMB && numBom < (score / BOMBSTEP) + BOMBStart) {
			numBom ++;
			SpawnFish(Bomb, false);
		}
		if(numShark < MAX_SHARK && numShark < (score/ SHARK_STEP) + SHARKstart) { 
			numShark++;
			SpawnFish(Shark, false);
		}
		// Only normal fish are parented here, so childCount frees a slot whenever one is
		// destroyed; sharks and bombs use counters instead.
		numFish = this.transform.childCount;
		if(numFish < MAX_NORMAL_FISH && numFish < (score/ FISH_STEP) + FISHstart) {
			// The int overload excludes LevelFish, so types past the current level are never
			// picked.
			SpawnFish(fishs[Random.Range(0, LevelFish)], true);
		}
		// LevelFish rises by at most one per frame and stops at fishs.Length, so every type spawns.
		if(LevelFish < fishs.Length && LevelFish < (score / FISH_LEVEL_STEP)) {
			LevelFish++;
		}
	}

	private void SpawnFish(GameObject fish, bool isChild) {
		Debug.Log("SPAWN" + fish.name);
		GameObject p = spawn[Random.Range(0,spawn.Length)];
		GameObject newFish = (GameObject) Instantiate(fish, p.transform.position, fish.transform.rotation);
		if(isChild)
			newFish.transform.parent = this.transform;
	}
	
	private IEnumerator endGame() {
		yield return new WaitForSeconds(1);

		btnNextStep.SetActive(true);
		DialogWin.SetActive(true);
		AudioSource.PlayClipAtPoint( WinSound, Vector3.zero);
		// The ad and menu step runs once, and only when TestConnect on LoadAdsApp reports a
		// connection.
		if(isEnd) {
			Debug.Log ("aaa");
			if( showEndOnce ) {
				showEndOnce = false;
				Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
				if(Connect.Connected) {
				MyAdsManager.HideBanner();
				GameObject.Find("CamLanscape").GetComponent<FullScreen>().EnableBanner = false;
				menu1.SetActive(true);
				menu2.SetActive(true);
					
				}
			}
		}
		

	}


	private IEnumerator addScoreEffect() {
		Debug.Log("IM CHANGING");
		// Each score change starts its own pop, so the font grows by 50 and returns after half a
		// second.
		myScore.fontSize = defaultScoreSize + 50;
		yield return new WaitForSeconds(.5f);
		myScore.fontSize = defaultScoreSize;
	}
}

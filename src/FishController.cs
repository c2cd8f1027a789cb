/*
 * Moves a fish, shark or bomb inside a box, hands it to the fishing line on contact and scores it
 * when the line brings it to rest at the Xo object. Update steers and moves it each frame while a
 * coroutine rerolls its heading, and the triggers attach it to luoicau by setting that object's
 * fish, SpeedUP and status. Once caught, canMove stays false and the parent line carries it.
 */
using UnityEngine;
using System.Collections;

public class FishController : MonoBehaviour {

	public enum WAY {L = 0, R = 1}
	public float FishingSpeed = 0.05f;
	public float speed = 1;
	public LuoiCauManager luoicau;
	public WAY defautWay = WAY.R;
	public int score = 1;
	public AudioClip throwSound;
	public bool canRandomSpeed;
	public float speedMin;
	public float speedMax;
	private WAY way = WAY.R;
	/// <summary>
	/// Step per frame before scaling by speed: at speed 1 the fish moves 0.001 units per frame
	/// horizontally.
	/// </summary>
	private float range = 0.001f; 
	private float forward = 1;
	private GameObject fish = null;
	private Animator aniFish;
	private float up = 0;
	private bool canMove = true;

	// Use this for initialization
	void Start () {
		aniFish = GetComponent<Animator>();
		StartCoroutine( RandomNextStep() );
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.timeScale == 0) {
			return;
		}
		if(!canMove) return;
		if(this.transform.position.y >= 0.3f) {
			up = -1;
		}else if(this.transform.position.y <= -2) {
			up = 1;
		}

		if(this.transform.position.x >= 4) {
			way = WAY.L;
		}else if(this.transform.position.x <= -4) {
			way = WAY.R;
		}
		if(way == WAY.R) {
			forward = 1;
		}else {
			forward = -1;
		}
		// The sprite is drawn facing defautWay, so heading the other way mirrors it by 180 degrees
		// about y.
		if(way == defautWay) {
			this.transform.rotation = Quaternion.identity;
		}else {
			this.transform.rotation = Quaternion.Euler( new Vector3(0,180,0));
		}
		if (canRandomSpeed) {
			speed = Random.Range(speedMin,speedMax);
		}
		this.transform.position += new Vector3(forward*range*speed, up*range*speed, 0);
	}

	IEnumerator RandomNextStep() {
		while(true) {
			if(Random.Range ( 0, 2) == 0) {
				way = WAY.R;
			}else {
				way = WAY.L;
			}
			up = Random.Range( -1f,1f);
			// Integer overload, so the wait is 5 to 9 whole seconds.
			yield return new WaitForSeconds(Random.Range(5, 10));
		}
	}

	void OnMouseDown() {
	}

	void OnTriggerEnter2D(Collider2D col) {
		if (GamePlayScript.gamestatus == GamePlayScript.GAMESTATUS.END) {
			return;
		}
		if (col.gameObject.tag == "LuoiCau") {
			if(!"Bomb".Equals(this.gameObject.tag)) {
				// A normal fish hooks only an empty line; the bomb branch below attaches even over
				// a fish already held.
				if(luoicau.fish == null){
					canMove = false;
					this.transform.position = luoicau.transform.position;
					this.transform.parent = luoicau.transform;
					luoicau.fish = this.gameObject;
					luoicau.SpeedUP = FishingSpeed;
					luoicau.status = LuoiCauManager.STATUS.UP;
				}
			}else {
				canMove = false;
				this.transform.position = luoicau.transform.position;
				this.transform.parent = luoicau.transform;
				luoicau.fish = this.gameObject;
				luoicau.SpeedUP = FishingSpeed;
				luoicau.status = LuoiCauManager.STATUS.UP;
			}
		}
		
	}

	void OnTriggerStay2D(Collider2D col) {
		// A catch scores when it reaches the Xo object while the line rests.
		if(col.gameObject.tag == "Xo" && luoicau.status == LuoiCauManager.STATUS.IDLE) {
			GamePlayScript.score += score;
			if(throwSound != null) 
				AudioSource.PlayClipAtPoint(throwSound, this.transform.position);
			Destroy(this.gameObject);
		}
	}

	void OnBecameInvisible() {
		// Leaving the view turns the fish back toward x = 0.
		if(this.transform.position.x < 0) {
			way = WAY.R;
		}else {
			way = WAY.L;
		}
	}
}

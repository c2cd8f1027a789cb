/*
 * Sends an outfit item flying from the clicked object to its slot, chosen by the static mode
 * shared by every ItemSelect. OnMouseDown sets the sprite, item and target, attaches a trail
 * effect and raises ItemMove; Update then moves the item until it arrives and swaps the trail for
 * a win effect.
 */
using UnityEngine;

public class ItemSelect : MonoBehaviour {

	public enum MODE {MU = 0, AO, QUAN, GIAY}
	//ITEM IMAGE
	public Sprite Mu;
	public Sprite Ao;
	public Sprite Quan;
	public Sprite Giay;
	//ITEM OBJECT
	public GameObject ItemMu;
	public GameObject ItemAo;
	public GameObject ItemQuan;
	public GameObject ItemGiay;
	//EFFECT OBJECT
	public GameObject EffectGroup;
	public GameObject EffectWin;
	public GameObject EffectFollow;
	//POSITIONS
	public Transform MuPo;
	public Transform AoPo;
	public Transform QuanPo;
	public Transform GiayPo;
	//PRIVATE
	private GameObject effect;
	private Sprite ItemImage;
	private GameObject Item;
	private Transform endPo;
	public static MODE mode = MODE.MU;
	private bool ItemMove = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(ItemMove) {
			// Moves at 5 units per second regardless of frame rate.
			Item.transform.position = Vector3.MoveTowards(Item.transform.position, endPo.position, 5 * Time.deltaTime);
			// Within 0.05 the item snaps to the slot and the move ends.
			if(Vector3.Distance(Item.transform.position, endPo.position) < 0.05f) {
				Item.transform.position = endPo.position;
				ItemMove = false;
				Destroy(effect);
				// Clears every child of the item, including the trail parented in OnMouseDown.
				foreach(Transform t in Item.transform) {
					Destroy(t.gameObject);
				}
				GameObject heart = (GameObject)Instantiate(EffectWin, Item.transform.position, Quaternion.identity);
				heart.transform.parent = EffectGroup.transform;
				if(winSound != null)
				AudioSource.PlayClipAtPoint(winSound, Vector3.zero);
			}
		}
	}

	public AudioClip winSound;
	public AudioClip moveSound;
	void OnMouseDown() {
		switch(mode) {
		case MODE.MU:
			ItemImage = this.Mu;
			Item = ItemMu;
			endPo = MuPo;
			break;
		case MODE.AO:
			ItemImage = this.Ao;
			Item = ItemAo;
			endPo = AoPo;
			break;
		case MODE.QUAN:
			ItemImage = this.Quan;
			Item = ItemQuan;
			endPo = QuanPo;
			break;
		case MODE.GIAY:
			ItemImage = this.Giay;
			Item = ItemGiay;
			endPo = GiayPo;
			break;
		}
		Item.transform.position = this.transform.position;
		Item.GetComponent<SpriteRenderer>().sprite = ItemImage;
		effect = (GameObject)Instantiate(EffectFollow, Item.transform.position, EffectFollow.transform.rotation);
		effect.transform.parent = Item.transform;
		ItemMove = true;
		if(moveSound != null)
		AudioSource.PlayClipAtPoint(moveSound, Vector3.zero);
		// Values are 0 or 1, so the extra sound plays on about half the clicks.
		if(Random.Range(0,2) == 0) {
			GameManager.playGoodSound();
		}
	}

	
}

/*
 * Each frame watches the shared ItemSelect.mode and, when it changes, swaps both dialog renderers
 * to the sprite pair for that mode.
 */
using UnityEngine;

public class ChangeSpriteByMode : MonoBehaviour {
	public SpriteRenderer Dialog;
	public Sprite DMu;
	public Sprite DAo;
	public Sprite DQuan;
	public Sprite DGiay;

	public SpriteRenderer IDialog;
	public Sprite IMu;
	public Sprite IAo;
	public Sprite IQuan;
	public Sprite IGiay;

	/// <summary>
	/// Starts at QUAN, so no swap happens on the first frame if the mode is already QUAN.
	/// </summary>
	ItemSelect.MODE lastMode = ItemSelect.MODE.QUAN;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(ItemSelect.mode != lastMode){
			switch (ItemSelect.mode){
			case ItemSelect.MODE.MU:
				Dialog.sprite = DMu;
				IDialog.sprite = IMu;
				break;
			case ItemSelect.MODE.AO:
				Dialog.sprite = DAo;
				IDialog.sprite = IAo;
				break;
			case ItemSelect.MODE.QUAN:
				Dialog.sprite = DQuan;
				IDialog.sprite = IQuan;
				break;
			case ItemSelect.MODE.GIAY:
				Dialog.sprite = DGiay;
				IDialog.sprite = IGiay;
				break;
			}
		}
		// Recorded every frame so the swap runs once per change.
		lastMode = ItemSelect.mode;
	}
}

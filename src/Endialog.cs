using UnityEngine;

public class Endialog : MonoBehaviour {

	public Sprite winS;
	public Sprite lostS;
	public enum MODE{LOST = 0, WIN = 1};
	public static MODE mode = MODE.WIN;
	private SpriteRenderer SR;
	// Use this for initialization
	void Start () {
		SR = this.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// mode is static, so any script can change it; the sprite follows it every frame.
		if( mode == MODE.WIN)
			if(SR.sprite != winS)
			SR.sprite = winS;
		if(mode  == MODE.LOST)
			if(SR.sprite != lostS)
			SR.sprite = lostS;
	}
}

using UnityEngine;

[RequireComponent(typeof(LineRenderer))]
public class FishingString : MonoBehaviour {

	public Transform start;
	public Transform end;
	private LineRenderer line;

	// Use this for initialization
	void Start () {
		line = this.gameObject.GetComponent<LineRenderer>();
		line.renderer.sortingLayerName = "String";
	}
	
	// Update is called once per frame
	void Update () {
		line.SetPosition( 0, start.position);
		line.SetPosition(1, end.position);
	}
}

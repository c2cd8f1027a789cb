using UnityEngine;

/// <summary>
/// Moves this renderer to the "Effect" sorting layer, which must exist in the project.
/// </summary>
public class SetRendererLayor : MonoBehaviour {

	// Use this for initialization
	void Start () {
        renderer.sortingLayerName = "Effect";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

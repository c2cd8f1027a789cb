using UnityEngine;

public class DestroyOther : MonoBehaviour {

	public GameObject[] thingDestroy;
	public GameObject[] thingDestroyChilds;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown() {
		foreach(GameObject thing in thingDestroy) {
			Destroy(thing);
		}
		// Only the children are destroyed here; each listed parent object stays in the scene.
		foreach(GameObject thing in thingDestroyChilds) {
			foreach(Transform t in thing.transform) {
				Destroy(t.gameObject);
			}
		}
	}
}

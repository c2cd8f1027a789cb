/*
 * Forwards integer parameter writes to the attached Animator, fetched anew on every call.
 */
using UnityEngine;

public class AnimationSetValue : MonoBehaviour {
	public void setIntValue(string key, int value){
		GetComponent<Animator>().SetInteger(key, value);
	}

	public void setStageValue(int value){
		GetComponent<Animator>().SetInteger("stage", value);
	}
}

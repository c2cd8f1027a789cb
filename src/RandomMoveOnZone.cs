/*
 * Wanders the object inside a rectangle w wide and h tall whose top-left corner is LeftTop. A
 * coroutine picks a random point every few seconds, and Update glides toward it.
 */
using UnityEngine;
using System.Collections;

public class RandomMoveOnZone : MonoBehaviour {
    public Transform LeftTop;
    public float w, h;

    Vector3 nextStep;
	// Use this for initialization
	void Start () {
        StartCoroutine(makeMove());
	}
	
	// Update is called once per frame
	void Update () {
        transform.position = Vector3.MoveTowards(transform.position, nextStep, 0.01f);
	}

    IEnumerator makeMove()
    {
        while (true)
        {
            // For example, LeftTop at (0,0) with w 4 and h 2 gives x from 0 to 4 and y from -2 to
            // 0.
            float x = Random.Range(LeftTop.transform.position.x, LeftTop.transform.position.x + w);
            float y = Random.Range(LeftTop.transform.position.y - h, LeftTop.transform.position.y);
            nextStep = new Vector3(x, y, 0);

            // Integer Range gives a whole number of seconds from 3 to 6.
            yield return new WaitForSeconds(Random.Range(3, 7));
        }
    }
}

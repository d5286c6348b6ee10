using UnityEngine;

public class TestScript : MonoBehaviour {

	public float duration = 1.5f;
	// Update is called once per frame
	void Update () {
		// Shrinks the x scale one unit per second until it is no longer positive; the last step
		// can go below zero.
		if(transform.localScale.x > 0.0f)
		transform.localScale -= new Vector3( 1f*Time.deltaTime, 0.0f, 0.0f);
	}
}

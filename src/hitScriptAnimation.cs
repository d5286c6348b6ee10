using UnityEngine;

public class hitScriptAnimation : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Rises 1.5 units per second, independent of frame rate.
		transform.position += new Vector3(0f, 1.5f*Time.deltaTime , 0f);
	}
}

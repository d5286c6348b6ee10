using UnityEngine;

public class ZeroScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Moves left 3 units per second and jumps back to the right once x passes -3.22855.
		if (transform.position.x >= -3.22855f)
			transform.Translate(-3 * Time.deltaTime, 0, 0); //движение кота
				else
					transform.position =  new Vector3(3.2855f, 4.014844f, 0);
			
	}
}

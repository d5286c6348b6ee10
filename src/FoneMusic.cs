using UnityEngine;

/// <summary>
/// Has no behaviour of its own; it only exposes a spiral reference.
/// </summary>
public class FoneMusic : MonoBehaviour {
	public GameObject spiral;

	// Update is called once per frame
	void Update () {
	
	}
}

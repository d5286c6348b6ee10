/*
 * Clicking this object loads the scene at build index 2.
 */
using UnityEngine;

public class Retry : MonoBehaviour {

	void OnMouseDown ()
	{
		Application.LoadLevel (2);
	}

}

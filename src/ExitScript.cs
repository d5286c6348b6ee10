/*
 * Quits the application when the player clicks this object.
 */
using UnityEngine;

public class ExitScript : MonoBehaviour {
	
	
	void OnMouseDown() 
	{
		Application.Quit();
	}


}

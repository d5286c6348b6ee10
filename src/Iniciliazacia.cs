using UnityEngine;

public class Iniciliazacia : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void Logo () 
	{
		// Loads the scene at build index 1, whichever scene the build order puts there.
		Application.LoadLevel (1);
	}
}

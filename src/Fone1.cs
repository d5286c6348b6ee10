using UnityEngine;

public class Fone1 : MonoBehaviour {

	public Transform restartPoints;

	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update() 
	{
		// Moves left 3 units per second; past x 5.05 it snaps back to x 11.65.
		if (this.transform.position.x >=5.052871) {
			transform.Translate (-3f*Time.deltaTime,0,0);
		} else {
			this.transform.position = new Vector3(11.65f,-1.045913f,0.1525536f);
		}
	}
}

/*
 * Moves this object toward one of the points held by the kozaAnimation component on the Background
 * object: BegiKoza picks a random point and turns toward it, then Update steps there each frame.
 */
using UnityEngine;

public class KozaAnimationMove : MonoBehaviour {
	private GameObject _kozaAnimationGo;
	private kozaAnimation _kozaAnimation;
	
	public Transform positionOne;
	private int RandomP;
	private Vector3 newDir1;
	private float MoveSpeedKoze;
	private float rot_z;
	private float distance;

	// Use this for initialization
	void Start () 
	{
		_kozaAnimationGo = GameObject.Find ("Background");
		_kozaAnimation = _kozaAnimationGo.GetComponent<kozaAnimation>();

		BegiKoza ();
	}

	public void BegiKoza () 
	{
		MoveSpeedKoze = 4f;

		// A positive quaternion y picks index 3 to 5 and exactly zero picks 0 to 2, since integer
		// Random.Range excludes its maximum.
		if (this.gameObject.transform.rotation.y > 0f) {
			RandomP = Random.Range (3,6);
		}

		if (this.gameObject.transform.rotation.y == 0f) {
			RandomP = Random.Range (0,3);
		}
	

		Vector3 targetDir = _kozaAnimation.goPositionOne [RandomP].position - this.transform.position;
		targetDir.Normalize ();
		// Atan2 gives the heading in degrees, so a target straight above yields 90.
		rot_z = (Mathf.Atan2 (targetDir.y, targetDir.x) * Mathf.Rad2Deg);
		this.transform.rotation = Quaternion.Euler (0, 0, rot_z);
	
	}

	// Update is called once per frame
	void Update () 
	{
			transform.position = Vector3.MoveTowards (this.transform.position, _kozaAnimation.goPositionOne [RandomP].position, MoveSpeedKoze*Time.deltaTime);
		
	}
}

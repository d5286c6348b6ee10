using UnityEngine;

public class AnimationMagic : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}

	void OnGUI ()
	{
		// Plays the animation "cubemove" from the start
		if (GUI.Button (new Rect (0, 0, 200, 50), "StartNormaly")) {
			animation.Play ("cubemove");
		}
		
		// Plays the animation "cubemove" starting at 0.5 seconds
		if (GUI.Button (new Rect (0, 50, 200, 50), "StartFromTheMiddle")) {
			// Setting time before Play starts the clip half a second in rather than at zero.
			animation ["cubemove"].time = 0.5f;
			animation.Play ("cubemove");
		}
	}
}

using UnityEngine;

public class MissGame : MonoBehaviour {

	private int Miss;
	private int i;
	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.HasKey ("MissGame")) 
		{
			Miss = PlayerPrefs.GetInt ("MissGame");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counts up one step per frame and ends on the saved value.
		if (i <= Miss) 
		{
			guiText.text = "Miss: " + i;
			i++;
		}
	}
}

using UnityEngine;

public class SCoinsScript : MonoBehaviour
{
	public int scoreGameBank = 0;
	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.HasKey ("ScoreBank")) 
		{
			scoreGameBank = PlayerPrefs.GetInt("ScoreBank");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The field is public, so the text picks up any later change every frame.
		guiText.text = ""+scoreGameBank;
	}
}

using UnityEngine;

public class BestScore : MonoBehaviour {
	
	private int i;
	private int bestScore = 0;
	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.HasKey ("BestScoreGame")) 
		{
			bestScore = PlayerPrefs.GetInt("BestScoreGame");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counts by 4, then the else writes the exact value: 10 shows 0, 4, 8, 10.
		if (i < bestScore) {
			guiText.text = "" + i;
			i+=4;
		} else {
			guiText.text = "" + bestScore;
		}
	}
}

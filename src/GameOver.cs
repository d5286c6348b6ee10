using UnityEngine;

public class GameOver : MonoBehaviour {

	private int i;
	private int scoreGame = 0;
	private int allCoins;
	// Use this for initialization
	void Start () 
	{
		i = 0;

		if (PlayerPrefs.HasKey ("ScoreGame")) {
			scoreGame = PlayerPrefs.GetInt ("ScoreGame");
		
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counts by 2, then writes the exact score: 5 shows 0, 2, 4, 5.
		if (i <= scoreGame) {
			guiText.text = ""+i;
				i+=2;
		} else {
			guiText.text = ""+scoreGame;
		}
	}
}

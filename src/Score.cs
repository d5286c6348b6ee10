using UnityEngine;
using UnityEngine.UI;//подключаем UI


/// <summary>
/// Holds the saved bank total and this round's score; only noGameOver stops the label from
/// updating.
/// </summary>
public class Score : MonoBehaviour { //счет

	public Text scText;//создаем переменную для текста
	public int scoreS; //четчик убитых котов
	public int bustScore;
	void Start () {//при старте
		scoreS = PlayerPrefs.GetInt ("ScoreBank"); //загружаем обший счет
			bustScore = 1;
	}
    
    /// <summary>
    /// Adds the current multiplier to the bank total but only 1 to this round's score.
    /// </summary>
    public void scoreAdd() //функция подсчета счета
	{
		scoreS += bustScore; //+1 к общему
        scoreGame++;
	}

	public int scoreGame; //счет набраный за игру
	void Update () { //для меню в игре
		if(noGameOver){ //если все нормально
			scText.text = "" + scoreS; // пишем текст (счет I)
			}
	}
    public bool noGameOver = true; //статус игры нормальный или нет
}

using UnityEngine;
using UnityEngine.UI;//подключаем UI

public class TimerGame : MonoBehaviour {

	public Text thText;//текст таймера

	public float ttt; //время таймера
	public float oneSecond; //одна секунда на +1
	public bool TimeOver; //таймер закончен?

	private bool checkOneOrNo;
	public AudioClip GameOver;
	private GameObject _ScoreGo;


	private SpawCat _game; //скрипт спавна котов
	public GameObject game; //спавн котов
	public Score gameOverCheck; //обьект с счетом котов
	public GameObject Animcontinue, AnimContinueGo, PauseG; //гейм овер
	void Start () {
	
		_game = game.GetComponent <SpawCat> (); //загружаем скрипт спавна
		// The deadline is an absolute Time.time value, and the round starts with six seconds.
		ttt = Time.time; //1ый раз таймер
		ttt += 6; //+6 секунд
		_ScoreGo = GameObject.Find("ScoreCounter"); //загружаем гейм овер обьект
		gameOverCheck = _ScoreGo.GetComponent <Score> (); //загружаем гейм овер скрипт
	}

    
	
	// Update is called once per frame
	void Update () {
	if (TimeOver == false){ //если таймер не закончен
			if(Time.time <= ttt){ //пишем такймер
					// Remaining seconds rounded to two decimals, e.g. 3.4567 shows as 3.46.
					thText.text = "" + (Mathf.Round((ttt-Time.time)*100))/100;
				}

			// checkOneOrNo keeps the game-over steps to one run per expiry.
			if (Time.time >= ttt && checkOneOrNo == false) { //если время больше таймера
					checkOneOrNo = true;
					Animcontinue.SetActive (true); //гейм овер анимация
				AnimContinueGo.SetActive(true);
					// Stats and the spiral state are taken before the spawner object is switched
					// off.
					_game.SaveParametrGame (); //сохранение игры (время, миссы, счет)
					_game.LoadAnimationTIme (); //сохранение видида спирали
					game.SetActive(false); //отключение игры, спавна котов, миссов и т.д.
					PauseG.SetActive(false);
				if (PlayerPrefs.GetInt ("NoSound") != 1 ) //если музыка нет отключена
						AudioSource.PlayClipAtPoint (GameOver, transform.position); //воспроизвести музыку гейм овер

				}
		}
	}

    /// <summary>
    /// Re-arms game over only if the deadline has been moved past now.
    /// </summary>
    public void costilContinueMenu() //если завершили бонус
    {
        if (Time.time < ttt)
        {
            checkOneOrNo = false;
        }
    }
}

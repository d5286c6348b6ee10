using UnityEngine;

public class catScript : MonoBehaviour { //нажатие на кота, випа или усилитель

	public int spawn; //позиция на подухе 0-79
	public GameObject bust; //обьект BustScript усилителя
	private Score _Score; //скрипт подсчета очков
	private SpawCat _game; //скрипт спавна котов

	void Start () { //старт
		_Score = GameObject.Find ("ScoreCounter").GetComponent <Score> (); //находим скрипт счета
		_game = GameObject.Find ("Game").GetComponent <SpawCat> (); //находим скрипт спавна
	}

	void OnMouseDown () { //при нажатии
		// Clearing counter keeps this tap from counting as a miss.
		_game.counter = false;
		switch (tag) {
		case "X2":
			startBust (2, _game.timeX2);
			break;
		case "X4":
			startBust (4, _game.timeX4);
			break;
		case "X8":
			startBust (8, _game.timeX8);
			break;
		default:
			_Score.scoreAdd (); //+монеты и +1 к счету
			_game.HitCounter.transform.position = transform.position; //счетчик на кота
			_game.HitCounter.GetComponent<Animation> ().Play (); //анимация счетчика
			break;
		}
		gameObject.SetActive (false); //кот обратно в пул
	}

	// A booster scores nothing: it multiplies the coins per tap until its BustScript divides
	// them back at timeBust.
	void startBust (int multiplier, float time) {
		_Score.bustScore *= multiplier;
		bust.GetComponent<BustScript> ().timeBust = Time.time + time;
		bust.SetActive (true);
	}
}

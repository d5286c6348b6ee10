using UnityEngine;

public class TreningBossScript : MonoBehaviour { //после тренинга выбор что делать

	public GameObject Bosse, TreningBarCanvas, TreningBar; //обьекты игры

	public TimerGame _time; //скрипт таймера

	void Start () {
	
	}

	void Update () {
	
	}

	public void BossTrening(){ //если нажали на кнопку
		TreningBar.SetActive (false); //убрать меню после играть/покинуть
		TreningBarCanvas.SetActive(false); //убрать фон для тренинга
		Bosse.SetActive (true); //спавн босса платного
		// Replaces the deadline rather than extending it.
		_time.ttt = Time.time + 10; //восстановить время
		// Counts finished boss tutorials; SpawCat stops using the tutorial boss at 4.
		PlayerPrefs.SetInt ("BosseTrening", PlayerPrefs.GetInt ("BosseTrening") + 1); //восстановили босса
		PlayerPrefs.Save ();
	}

}

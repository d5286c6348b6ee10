using UnityEngine;
using UnityEngine.UI;//подключаем UI


public class SoundScript : MonoBehaviour { //звук в меню и в игре (пауза, спавн козы-трялятря)

	public Image[] SoundObjectImage; //картинка звука
	public GameObject[] PuaseGame; //пауза в игре

	public GameObject Bossee;

	public TimerGame _timer; //таймер
	public ContinueBarScript _cont; //миссии

	
	void Start () { //старт
		// Only the instance tagged "Sound" sets the icon at start.
		if (tag == "Sound") { //если тэг саунд
						// Slot 0 is the muted icon, slot 1 the sounding one, slot 2 the image
						// shown.
						if (PlayerPrefs.GetInt ("NoSound") == 1) { //если звука нет
								SoundObjectImage [2].sprite = SoundObjectImage [0].sprite; //перепривязать картинку
						} else {
				SoundObjectImage [2].sprite = SoundObjectImage [1].sprite;//перепривязать картинку
						}
				}
	}

	public void NoSound(){ //при нажатии звук
		// Any stored value other than 1, including a missing key, counts as sound on.
		if (PlayerPrefs.GetInt ("NoSound") == 1) { //если звука нет
			SoundObjectImage[2].sprite = SoundObjectImage[1].sprite; //перепривязать картинку
			PlayerPrefs.SetInt("NoSound", 0); //сохранить значение - звук есть
				}
		else{
			SoundObjectImage[2].sprite = SoundObjectImage[0].sprite;//перепривязать картинку
			PlayerPrefs.SetInt("NoSound", 1);//сохранить значение - звук нет
				}
		PlayerPrefs.Save();
	}

	public void PauseGame(){ //при нажании на паузу
		gameObject.SetActive (false); //выключить кнопку паузы
		// Remaining seconds are read from the deadline before the timer is switched off.
		_cont.OstatokTime = _timer.ttt - Time.time; //остаток времени от мисии делаем
		_timer.gameObject.SetActive(false); //отключаем таймер
		PuaseGame [0].SetActive (true); //меню для паузы
		PuaseGame [1].SetActive (true); //включение обьекта паузы
		// If the mission view is not showing, the pause is treated as a boss pause and the boss is
		// hidden.
		if (PuaseGame [2].activeInHierarchy)  //если миссии показывают
						PuaseGame [2].SetActive (false); //выключить миссии
				else {
						Bossee.SetActive(false);
						_cont.bossPause = true;
				}
	}
}

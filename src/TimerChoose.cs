using UnityEngine;

public class TimerChoose : MonoBehaviour {

	public GameObject _SpawCat; //выбора игры
	void Update () { //переход в необходимую игру
		// Once the clip stops, stats are saved before scene 3 loads.
		if(animation.IsPlaying("TimeChooseAnimation") == false) //если анимация УЖЕ закончилась 
		{
			 
			_SpawCat.GetComponent<SpawCat>().SaveParametrGame(); //сохраняем параметры игры и потом подгрузим их
			Application.LoadLevel(3); //загружаем третью сцену
		}

	}
}

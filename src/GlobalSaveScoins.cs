using UnityEngine;

public class GlobalSaveScoins : MonoBehaviour { //глобальный счетчик монет

	private SCoinsScript _SCoinsScript; //скрипт счетчика монет с магазина


	void Start () { //при старте
		_SCoinsScript = GetComponent <SCoinsScript> (); //загружаем скрипт
	}

	void Update () {
	
	}



	/// <summary>
	/// Overwrites the bank total that Score loads at start with the shop counter's value.
	/// </summary>
	public void SaveScoins () {
		PlayerPrefs.SetInt ("ScoreBank", _SCoinsScript.scoreGameBank); //записываем текущий счет с магазина
		PlayerPrefs.Save (); //сохраняем

	}

	void saveVScoins(){
	}


}

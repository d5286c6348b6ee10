using UnityEngine;

public class ShareScript : MonoBehaviour { //поделиться с друзьями в меню или конце игры

	public GameObject ShareMenu; //меню шареинга

	void Start () { //при старте меню
		// Range(0, 5) gives 0 to 4, so the menu shows on about one start in five.
		if (Random.Range (0, 5) == 1) { //если выпало 1
			ShareMenu.SetActive (true); //показать меню с поделиться с друзьями

		}

		PlayerPrefs.SetInt ("Share", 1);
		PlayerPrefs.Save ();
	}

	public void CloseShareMenu (){ //закрыть меню
		ShareMenu.SetActive (false);
	}
	
}

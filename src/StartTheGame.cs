using UnityEngine;

public class StartTheGame : MonoBehaviour {//начало игры

	void OnMouseDown(){//при нажатии
			// Loads build scene index 2, so reordering scenes changes the target.
			Application.LoadLevel(2);//загрузка второго сцены
	}


}

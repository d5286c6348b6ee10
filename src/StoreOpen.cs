using UnityEngine;

public class StoreOpen : MonoBehaviour { //переход в магаз с основного экрана

	void OnMouseDown () { //при нажатии
		// Build scene index 4, the same scene ShopGo loads.
		Application.LoadLevel (4); //переход магаз
	}
}

using UnityEngine;
using GooglePlayGames; //google play services
using UnityEngine.SocialPlatforms;

public class ShopGo : MonoBehaviour { //меню перехода в магазин с главного экрана



	// Use this for initialization
	void Start () {
		// Activation makes Social use Play Games before Authenticate; the result is only logged.
		GooglePlayGames.PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((success) => { //подключение google  play
			if (success) {
				Debug.Log ("You've successfully logged in");
			} else
				Debug.Log ("Login failed for some reason");
		});
	}
	
	void OnMouseDown () { //при нажатии на магаз
		Application.LoadLevel (4); //загрузка магаза
	}
}

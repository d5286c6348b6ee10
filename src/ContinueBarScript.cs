/*
 * Drives the continue and resume bar after play stops. ContinueGame takes ContinueMoneGame coins
 * from "ScoreBank", raising the cost by 50 each time (10, 60, 110, ...), and sets the TimerGame
 * deadline 6.1 seconds ahead. It restarts the SpawCat game unless a boss is active; without enough
 * coins, it hides the bar and opens the shop. ResumeGame brings back either the game or the boss
 * and sets the deadline from OstatokTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueBarScript : MonoBehaviour {
	
		public GameObject game;
		public GameObject PauseGame;
		public GameObject _timeGo;
		public GameObject monetka;
		public GameObject continueGO;
		public GameObject Bosse;
		public GameObject[] Shop;
		public GameObject[] Tutorial;
		private int ContinueMoneGame;
		private int scoreBank;
		public TimerGame _time;
		public bool bossPause;
		public Text MonetContinueText;
		public float OstatokTime; 

		// Use this for initialization
		void Start () {
				bossPause = false;
				ContinueMoneGame = 10;
				MonetContinueText.text = "-" + ContinueMoneGame;
		}

		public void GameOver() {
				Debug.Log ("aaaa");
				Application.LoadLevel (3);
		
		} 
	
		public void ContinueGame() {
				scoreBank = PlayerPrefs.GetInt ("ScoreBank");
				// With a boss active, only the charge is made and the boss object is left as it
				// is.
				if (scoreBank >= ContinueMoneGame && !Bosse.activeInHierarchy) {
						minusDengy ();
						PauseGame.SetActive (true);
						game.SetActive (true);
			game.GetComponent<SpawCat>().LoadAnimationTIme();

				} else if (scoreBank >= ContinueMoneGame && Bosse.activeInHierarchy) {
						minusDengy ();
				} else {
						gameObject.SetActive (false);
						continueGO.SetActive (false);
						Shop [0].SetActive (true);
						Shop [1].SetActive (true);
				}
		}

		private void minusDengy() {	
		_time.ttt = Time.time + 6.1f;
				// The bar hides itself only while the current cost is under 900.
				if (ContinueMoneGame < 900) {
						gameObject.SetActive (false);
				}
				continueGO.SetActive (false);
				PlayerPrefs.SetInt ("ScoreBank", scoreBank - ContinueMoneGame);
				_time.gameOverCheck.scoreS -= ContinueMoneGame;
				ContinueMoneGame += 50;
				MonetContinueText.text = "-" + ContinueMoneGame;
		}

		public void ResumeGame() {
				PauseGame.SetActive (true);
				if (!bossPause) {
			game.GetComponent<SpawCat>().LoadAnimationTIme();
						game.SetActive (true);
						_timeGo.SetActive (true);

				} else {
						Bosse.SetActive (true);
						_timeGo.SetActive (true);
						bossPause = false;
				}
				Tutorial [0].SetActive (false);
				Tutorial [1].SetActive (false);
		// The deadline becomes now plus OstatokTime, so OstatokTime must be set before this is
		// called.
		_time.ttt = Time.time + OstatokTime;

		}

		public void ResumContinueBar() {
				continueGO.SetActive (true);
				gameObject.SetActive (true);
				Shop [0].gameObject.SetActive (false);
				Shop [1].gameObject.SetActive (false);

		}

}

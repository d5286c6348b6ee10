/*
 * Runs a boss round. Each click grows the life bar by minusLife until its x scale passes 1, and
 * the next click plays the defeat animation. About 3.2 seconds later it hands control back to the
 * SpawCat game with the game timer restored. While the bar is partly filled, it drains a little
 * each frame.
 */
using UnityEngine;

public class Bosse1 : MonoBehaviour {
		public GameObject life;
		public GameObject Bosse;
		public GameObject Game;
		public GameObject[] Background;
		public Transform[] positionBosse;
		public Vector3 minusLife;
		private bool bosseOver;
		private float timeOverBosse;
		private float nextBackground;
		public AudioClip[] BosseSound;

		
		void Start() {
		nextBackground = 3f;
				bosseOver = false;
				minusLife = new Vector2(0.1f, 0);
				transform.position = positionBosse[Random.Range(0,positionBosse.Length)].transform.position;
		}
		
		// Update is called once per frame
		void Update () {

		
		if (bosseOver) {
			// Keeps moving the game deadline forward each frame, so the time left at the winning
			// click is kept through the defeat animation.
			Game.GetComponent<SpawCat>()._timer.ttt = Time.time + timeOverBosse;
						if (Time.time >= nextBackground) {
				// Shrinks the per-click fill for the next boss: by 0.015 in the top band, by 0.005
				// between about 0.061 and 0.07, and by 0.0025 otherwise. For example, 0.1 becomes
				// 0.085.
				if(minusLife.x <= .1f && minusLife.x > .071f){
					minusLife.x -= 0.015f;}
				else if(minusLife.x <= .07f && minusLife.x > .061f){
					minusLife.x -= .005f;}
				else {
					minusLife.x -= .0025f;
				}
								gameObject.GetComponent<Animation> ().Stop ();
								Bosse.gameObject.SetActive (false);
								Game.SetActive (true);
				Game.GetComponent<SpawCat>().spawnNewBackground();
								Game.GetComponent<SpawCat>()._timer.ttt = Game.GetComponent<SpawCat>().reservTime + Time.time;	
								bosseOver = false;
				// Empties the bar so the next boss starts from zero.
				life.transform.localScale = new Vector2(0,1);
						}
				}

				// Drains only between 0 and 1; once above 1, the bar waits for the finishing
				// click.
				if (life.transform.localScale.x > 0) {
						if (life.transform.localScale.x < 1) {
								life.transform.localScale -= new Vector3 (0.001f, 0, 0);
						}
				}
		}

		void BossOver() {

		}

		void OnMouseDown() {
				if (life.transform.localScale.x > 1 && !bosseOver) {
						gameObject.GetComponent<Animation>().Play();
						nextBackground = Time.time;
						nextBackground += 3.2f;
						bosseOver = true;
			timeOverBosse = Game.GetComponent<SpawCat>()._timer.ttt - Time.time;
				}
				else if(life.transform.localScale.x <= 1 ){
			life.transform.localScale += minusLife;
			if(PlayerPrefs.GetInt("NoSound") != 1){
			AudioSource.PlayClipAtPoint(BosseSound[Random.Range(0,BosseSound.Length)],gameObject.transform.position);
			}
				}

		}

}

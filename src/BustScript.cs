using UnityEngine;

public class BustScript : MonoBehaviour
{
		
		public float timeBust;
		public string nameBust;
		public GameObject score;
		public GameObject game;
		public GameObject objectBust;
		private bool animationPlay;
		
		void Start ()
		{
				animationPlay = true;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The warning flag is set only once, three seconds before timeBust; animationPlay
				// stops it repeating every frame.
				if (Time.time + 3 > timeBust && animationPlay) {
						GetComponent<Animator> ().SetBool ("activeOrNo", true);
						animationPlay = false;
				}
				if (Time.time > timeBust) {
						animationPlay = true;
						GetComponent<Animator> ().SetBool ("activeOrNo", false);
						switch (nameBust) {
		
						case "X2":	
								score.GetComponent<Score> ().bustScore /= 2;
								break;
			
						case "X4":
								score.GetComponent<Score> ().bustScore /= 4;
								break;
						case "X8":
								score.GetComponent<Score> ().bustScore /= 8;
								break;
						case "Led":
						// Led expiry restores the spawn interval from reservCatTime.
						game.GetComponent<SpawCat>().catTimeSpawnAmount = game.GetComponent<SpawCat>().reservCatTime;
								objectBust.SetActive (false);
								break;
						}
						// Deactivating stops Update, so expiry runs once.
						gameObject.SetActive (false);
				}
				
		}
}

/*
 * Hides the Trening object once GameTrening exceeds 2. Then, every 5.1 seconds, it places Koza at
 * a random entry of pozitionOne, copying its position and rotation, and calls BegiKoza on the
 * component of the object named KozaNorm.
 */
using UnityEngine;

public class kozaAnimation : MonoBehaviour {

	public Transform[] pozitionOne;
	public Transform[] goPositionOne;
	public GameObject Koza;
	public int RandomKP;
	public float ttt;

	private GameObject _kozaAnimationMoveGO;
	private KozaAnimationMove _kozaAnimationMove;
	public GameObject Trening; //обучние
	private int i;
	void Start () {
		if (PlayerPrefs.GetInt ("GameTrening") > 2) { //если обучение пройдено
			Trening.SetActive(false); //отключаем обучение
		}
		i = 0; 
		ttt = 0;
		
		_kozaAnimationMoveGO = GameObject.Find ("KozaNorm");
		_kozaAnimationMove = _kozaAnimationMoveGO.GetComponent <KozaAnimationMove> ();
		RandomKP = Random.Range (0, 5);
	}

	void Update () { //спавн анимированно козы
		ttt -= Time.deltaTime;
		if (ttt <= 0) {
			ttt = 5.1f;
			// The integer Range excludes 6, so indices run from 0 to 5 and pozitionOne needs six
			// entries.
			RandomKP = Random.Range (0, 6);
			Koza.transform.position = pozitionOne [RandomKP].position;
			Koza.transform.rotation = pozitionOne [RandomKP].rotation;
			_kozaAnimationMove.BegiKoza();
		}
	}
}

/*
 * Counts starts in saved preferences and shows each item whose saved flag under NameMenu plus its
 * index equals 1.
 */
using UnityEngine;

public class GlobalCatChekShop : MonoBehaviour {
	public GameObject[] Cat;
	public GameObject[] CatLock;
	public int[] globalBooleanCatItem;
	public string NameMenu;
	public GameObject Trening;


	// Use this for initialization
	void Start () {
		if (transform.tag == "Cat") {
			// The counter is read before the increment below, so Trening hides from the fourth
			// start on.
			if(PlayerPrefs.GetInt ("GameTrening")  >  2 ){
				Trening.SetActive(false);
			}
		}
		PlayerPrefs.SetInt ("GameTrening", PlayerPrefs.GetInt ("GameTrening") + 1);
		PlayerPrefs.Save ();
		globalBooleanCatItem = new int[17];
		checkBuyOrNo ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void checkBuyOrNo (){
		for (int i = 0; i <= 16; i++) {
			// Missing keys leave the entry at 0, so that item stays locked.
			if (PlayerPrefs.HasKey (NameMenu + i))
				globalBooleanCatItem [i] = PlayerPrefs.GetInt (NameMenu + i);
		}
		for (int i = 0; i <= 16; i++) {
			if (globalBooleanCatItem[i] == 1){
				Cat [i].SetActive (true);
				CatLock [i].SetActive (false);
			}
		}
		
	}
}

/*
 * Handles a shop item that buys a cat or background or upgrades a bonus, paid from the "ScoreBank"
 * preference. buy() reads the price label and, if there are enough coins, takes the price from
 * both the stored bank and the SCoinsScript counter and sets buyOrNo. Each public buy or upgrade
 * method then records the result in PlayerPrefs, plays a sound unless "NoSound" is 1, refreshes
 * its display and clears the flag. The tag picks the item kind: "Fon" caches the
 * GlobalCatChekShop, and any tag other than "Cat" runs checkUpgrade.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyItemShop : MonoBehaviour
{
	
		public RectTransform[] BuyVscoin;
		public GameObject NoMoneyGo;
		private GameObject _globalCatCheckGo;		
		private GlobalCatChekShop _globalCatCheck;
		public Text price;
		public AudioClip buySound;
		public AudioClip upgradeSound;
		public int numberCat;
		public int numberBust;
		public GameObject coin;
		public GameObject finalUnlock;
		public GameObject AllUnlock;
		public GameObject globalCheck;
		private int priceInt;
		private int[] bustChanceParametr;
		private bool buyOrNo;
		public Text[] UpgradeT;
		public GameObject[] upLvl;


				

	
		void Start ()
		{
				buyOrNo = false;
				switch(tag){
					case "Cat":
					break;
					
					case "Fon":
				_globalCatCheck = globalCheck.GetComponent<GlobalCatChekShop>();
				break;

					default:
					checkUpgrade();
					break;
				}
		}

	public void BuyCat() {
		buy();
		if (buyOrNo) {
			// The key is "Cat" plus numberCat; for example, "Cat2" set to 1 marks cat 2 as owned.
			PlayerPrefs.SetInt ("Cat" + numberCat, 1);
			PlayerPrefs.Save ();
			if(PlayerPrefs.GetInt("NoSound") != 1){
			AudioSource.PlayClipAtPoint(buySound,transform.position);}
			globalCheck.GetComponent<GlobalCatChekShop>().checkBuyOrNo();
			buyOrNo = false;
		}
	}

		public void BuyFon() {
				buy ();
				if (buyOrNo) {
						// Backgrounds also use numberCat in their key, for example "Fon3".
						PlayerPrefs.SetInt ("Fon" + numberCat, 1);
						PlayerPrefs.Save ();
			if(PlayerPrefs.GetInt("NoSound") != 1){
			AudioSource.PlayClipAtPoint(buySound,transform.position);}
						_globalCatCheck.checkBuyOrNo();
						buyOrNo = false;
				}
		}

		private void buy() {

				// The price comes from the label text, so it must hold a plain integer; for
				// upgrades, checkUpgrade writes it.
				priceInt = int.Parse (price.text);
				if (PlayerPrefs.GetInt ("ScoreBank") >= priceInt) {
						PlayerPrefs.SetInt ("ScoreBank", PlayerPrefs.GetInt ("ScoreBank") - priceInt);
						coin.GetComponent <SCoinsScript> ().scoreGameBank -= priceInt;
						buyOrNo = true;
				} else {
						// When coins are short, this opens NoMoneyGo's tab and shows the first
						// buy-coins panel; buyOrNo stays false, so the caller records nothing.
						NoMoneyGo.GetComponent<ButtonShopeScript> ().OnMouseDown ();
						BuyVscoin[0].gameObject.SetActive(true);
				}	
		}

		public void upgradeBust() {
		buy ();
		if (buyOrNo) {
						// The tag is also the preference key that holds this upgrade's level,
						// raised here by one.
						PlayerPrefs.SetInt (tag, PlayerPrefs.GetInt (tag) + 1);
						PlayerPrefs.Save ();
			if(PlayerPrefs.GetInt("NoSound") != 1){
			AudioSource.PlayClipAtPoint(upgradeSound,transform.position);}
						checkUpgrade ();
						buyOrNo = false;
				}
		}

		private void checkUpgrade() {
				int[] timeX2 = { 10, 14, 18, 22, 25, 25 };
				int[] timeX4 = { 8, 10, 14, 18, 22, 22 };
				int[] timeX8 = { 8, 9, 12, 14, 16, 16 };
				float[] timeBust = { 1f, 1.5f, 2f, 2.5f, 3f, 3f };
				int[] timeLed = { 11, 15, 17, 21, 24, 24 };
				int[,] chance = new int[,] {{10, 12, 14, 16, 18, 18 },{6, 7, 8, 9, 10, 10 },{2, 3, 4, 5, 6 , 7 },{11, 12, 13, 14, 17, 17},{5, 7, 9, 10, 11, 11 },{3, 5, 6, 8, 10, 10}};
				string[,] priceUpgrade = new string[,]{{"100","200","400","500","600","610"},{"175","400","650","800","1000","1001"},{"400","700","900","1000","1300","1301"},{"420","670","940","1320","2020","2021"},{"600","900","1200","1400","2000","2001"},{"350","700","800","1200","1500","1501"}};
				// The level indexes columns 0 to 5 of every table. For example, tag "X4" at level
				// 2 shows "lasts 14 seconds" and "chance 8%", and with numberBust 1 the price is
				// "650".
				int level = PlayerPrefs.GetInt (tag);
		price.text = priceUpgrade [numberBust, level];
				switch (tag) {
				case "X2":
						UpgradeT [0].text = "lasts " + timeX2 [level] + " seconds";
						UpgradeT [1].text = "chance " + chance [0, level] + "%";
					break;
				case "X4":
						UpgradeT [0].text = "lasts " + timeX4 [level] + " seconds";
						UpgradeT [1].text = "chance " + chance [1,level] + "%";
					break;
				case "X8":
						UpgradeT [0].text = "lasts " + timeX8 [level] + " seconds";
						UpgradeT [1].text = "chance " + chance [2,level] + "%";
					break;
				case "timeBust":
						UpgradeT [0].text = "add " + timeBust [level] + " seconds";
						UpgradeT [1].text = "chance " + chance [3,level] + "%";
					break;
				case "Hypkas":
						UpgradeT [0].text = "chance " + chance [4,level] + "%";
					break;
				case "Led":
						UpgradeT [0].text = "lasts " + timeLed [level] + " seconds";
						UpgradeT [1].text = "chance " + chance [5,level] + "%";
					break;
				}
						// Turns on the level markers from 1 up to the current level, so upLvl
						// needs at least level plus one entries.
						for (int i = 1; i <= level; i++) {
								upLvl [i].SetActive (true);
						}		
				// At level 5 the upgrade is complete, so finalUnlock is hidden and AllUnlock is
				// shown.
				if (level >= 5) {
						AllUnlock.SetActive(true);
						finalUnlock.SetActive(false);
						}

}

}

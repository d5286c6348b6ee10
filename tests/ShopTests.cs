/*
 * Drives the game-over screen and the shop by building scene objects in code, seeding PlayerPrefs,
 * stepping frames and asserting on the shown text and saved values. Each test calls Engine.Reset
 * first, then sets every component field before its first Step, so the components start with their
 * links in place. The Check and Item helpers build a category checker and an item that share one
 * tag, and the item reaches the bank through the coin object it is handed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Play {

	[Fact]
	public void TheGameOverScreenCountsUpToTheSavedValues () {
		Engine.Reset (3);
		PlayerPrefs.SetInt ("ScoreGame", 5);
		PlayerPrefs.SetInt ("BestScoreGame", 10);
		PlayerPrefs.SetInt ("MissGame", 3);
		PlayerPrefs.SetInt ("ScoreBank", 42);
		GUIText score = GameScene.Make<GameOver> ("Score").gameObject.AddComponent<GUIText> ();
		GUIText best = GameScene.Make<BestScore> ("Best").gameObject.AddComponent<GUIText> ();
		GUIText miss = GameScene.Make<MissGame> ("Miss").gameObject.AddComponent<GUIText> ();
		GUIText coins = GameScene.Make<SCoinsScript> ("Coins").gameObject.AddComponent<GUIText> ();
		List<string> shown = new List<string> ();
		// Each frame adds one snapshot. Score climbs 0, 2, 4, then stops at the saved 5. Best
		// climbs by 4 up to 10, and misses climb by 1 up to 3. The fifth frame repeats the fourth,
		// showing the counters hold once they reach their targets.
		for (int frame = 0; frame < 5; frame++) {
			Step ();
			shown.Add (score.text + " " + best.text + " " + miss.text);
		}
		Assert.Equal (new[] { "0 0 Miss: 0", "2 4 Miss: 1", "4 8 Miss: 2", "5 10 Miss: 3", "5 10 Miss: 3" }, shown);
		Assert.Equal ("42", coins.text);
	}

	/// <summary>
	/// The tag and NameMenu both equal menu. Cat gets 17 objects built inactive and CatLock gets 17
	/// built with the Objects default. Trening is a fresh hint object whose state the last test
	/// checks.
	/// </summary>
	static GlobalCatChekShop Check (string menu) {
		GlobalCatChekShop check = GameScene.Make<GlobalCatChekShop> (menu);
		check.gameObject.tag = menu;
		check.NameMenu = menu;
		check.Cat = Objects (17, false);
		check.CatLock = Objects (17);
		check.Trening = new GameObject ("Hint");
		return check;
	}

	/// <summary>
	/// The caller gives the tag, matching the Check built with the same name, and the coin object
	/// the item charges against.
	/// </summary>
	static BuyItemShop Item (string tag, SCoinsScript coins) {
		BuyItemShop item = GameScene.Make<BuyItemShop> (tag);
		item.gameObject.tag = tag;
		item.price = GameScene.Make<Text> ("Price");
		item.coin = coins.gameObject;
		return item;
	}

	[Fact]
	public void TheShopSwitchesTabsAndBuysWithTheBank () {
		Engine.Reset (4);
		PlayerPrefs.SetInt ("ScoreBank", 450);
		// All five tabs share these three arrays, so clicking any tab switches the same set of
		// menus, buttons and highlights.
		GameObject[] menus = Objects (5), buttons = Objects (5), lit = Objects (5);
		ButtonShopeScript[] tabs = new ButtonShopeScript[5];
		for (int i = 0; i < 5; i++) {
			tabs [i] = Objects (1) [0].AddComponent<ButtonShopeScript> ();
			tabs [i].MenuInt = i;
			tabs [i].Menu = menus;
			tabs [i].Button = buttons;
			tabs [i].ButtonActive = lit;
			tabs [i]._line = new GameObject ("Line").transform;
			tabs [i].textt = new GameObject ("Text");
		}
		SCoinsScript coins = GameScene.Make<SCoinsScript> ("Coins");
		coins.gameObject.AddComponent<GUIText> ();
		GlobalCatChekShop cats = Check ("Cat");
		BuyItemShop cat = Item ("Cat", coins);
		cat.price.text = "300";
		cat.numberCat = 2;
		cat.globalCheck = cats.gameObject;
		// The cat item points NoMoneyGo at tab 4, so a purchase that fails for lack of coins is
		// expected to open menu 4.
		cat.NoMoneyGo = tabs [4].gameObject;
		cat.BuyVscoin = new RectTransform[] { GameScene.Hidden ("BuyCoins").AddComponent<RectTransform> () };
		GlobalCatChekShop fons = Check ("Fon");
		BuyItemShop fon = Item ("Fon", coins);
		fon.price.text = "100";
		fon.numberCat = 1;
		fon.globalCheck = fons.gameObject;
		Step ();

		tabs [1].OnMouseDown ();
		Assert.True (menus [1].activeInHierarchy);
		Assert.False (menus [0].activeInHierarchy);
		Assert.True (buttons [1].renderer.enabled);
		Assert.False (buttons [0].renderer.enabled);

		// The bank goes from 450 to 150 after the 300 price. The second attempt (150 < 300) leaves
		// the bank unchanged and shows menu 4 and the buy-coins panel. The background item then
		// takes 100, leaving 50.
		cat.BuyCat ();
		Assert.Equal (150, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.Equal (150, coins.scoreGameBank);
		Assert.Equal (1, PlayerPrefs.GetInt ("Cat2"));
		Assert.True (cats.Cat [2].activeInHierarchy);
		Assert.False (cats.CatLock [2].activeInHierarchy);
		cat.BuyCat ();
		Assert.Equal (150, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.True (menus [4].activeInHierarchy);
		Assert.True (cat.BuyVscoin [0].gameObject.activeInHierarchy);
		fon.BuyFon ();
		Assert.Equal (50, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.True (fons.Cat [1].activeInHierarchy);

		// The saver is added after the purchases and runs one Step before SaveScoins, which writes
		// the in-memory 77 to ScoreBank.
		GlobalSaveScoins save = coins.gameObject.AddComponent<GlobalSaveScoins> ();
		Step ();
		coins.scoreGameBank = 77;
		save.SaveScoins ();
		Assert.Equal (77, PlayerPrefs.GetInt ("ScoreBank"));

		// Two visits so far; the hint goes on the fourth.
		Assert.True (Check ("Cat").Trening.activeInHierarchy);
		Step ();
		// This checker is built after another Step and its hint is checked only after the
		// following Step.
		GlobalCatChekShop fourth = Check ("Cat");
		Step ();
		Assert.False (fourth.Trening.activeInHierarchy);
	}

	[Fact]
	public void UpgradesFollowTheTablesUpToLevel5 () {
		Engine.Reset (4);
		PlayerPrefs.SetInt ("ScoreBank", 5000);
		SCoinsScript coins = GameScene.Make<SCoinsScript> ("Coins");
		coins.gameObject.AddComponent<GUIText> ();
		BuyItemShop x2 = Item ("X2", coins);
		x2.UpgradeT = new Text[] { GameScene.Make<Text> ("Lasts"), GameScene.Make<Text> ("Chance") };
		x2.upLvl = Objects (6, false);
		x2.AllUnlock = GameScene.Hidden ("AllUnlock");
		x2.finalUnlock = Objects (1) [0];
		Step ();
		List<string> shown = new List<string> ();
		// Level 0 records the starting price before any upgrade. Each upgradeBust then raises the
		// saved X2 level by one and lights upLvl[level].
		for (int level = 0; level <= 5; level++) {
			if (level > 0)
				x2.upgradeBust ();
			shown.Add (x2.price.text + " " + x2.UpgradeT [0].text + " " + x2.UpgradeT [1].text);
			Assert.Equal (level, PlayerPrefs.GetInt ("X2"));
			Assert.True (x2.upLvl [level].activeInHierarchy || level == 0);
			Assert.Equal (level == 5, x2.AllUnlock.activeInHierarchy);
		}
		Assert.Equal (new[] {
			"100 lasts 10 seconds chance 10%", "200 lasts 14 seconds chance 12%", "400 lasts 18 seconds chance 14%",
			"500 lasts 22 seconds chance 16%", "600 lasts 25 seconds chance 18%", "610 lasts 25 seconds chance 18%"
		}, shown);
		// The five upgrades cost 100 + 200 + 400 + 500 + 600 = 1800. The 610 shown at level 5 is
		// never paid.
		Assert.Equal (5000 - 1800, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.False (x2.finalUnlock.activeInHierarchy);
	}
}

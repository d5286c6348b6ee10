/*
 * Tests of one round of the game scene, each from the fresh state Play sets up; all but the first
 * start from Round(). Many push the timer's ttt far ahead, since the tests read ttt - Time.time as
 * the time left, so the round can't end mid-test. The random rolls repeat between runs because
 * Engine.Reset seeds Random with 0.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play {

	[Fact]
	public void ARoundStartsFromTheTutorialAndShowsCatsOnCushions () {
		// Saved before the scene starts, so the spawner's Start can count the bought cat: the test
		// expects its shop sprite in slot 4 and five cats in play.
		PlayerPrefs.SetInt ("Cat0", 1);
		GameScene s = new GameScene ();
		Step ();
		Assert.True (s.game.TutorialObject [0].activeInHierarchy);
		Assert.False (s.game.gameObject.activeInHierarchy);
		Assert.False (s.timer.gameObject.activeInHierarchy);
		s.continueBar.ResumeGame ();
		Step ();
		Engine.Step (0.05f);
		Assert.Equal ("5.95", s.timer.thText.text);
		GameObject cat = s.game.Cat [0];
		Assert.True (cat.activeInHierarchy);
		Assert.Equal (s.game.positionSpawn [cat.GetComponent<catScript> ().spawn].position, cat.transform.position);
		Assert.Contains (cat.GetComponent<SpriteRenderer> ().sprite, s.game.CatSprite);
		// Four built-in cats and the bought one after them.
		Assert.Same (s.game.catShopSprite [0], s.game.CatSprite [4]);
		Assert.Equal (5, s.game.numberCatScene);
	}

	[Fact]
	public void TheBackgroundSwapsOnceAt27AndTheBossComesAt60 () {
		PlayerPrefs.SetInt ("BosseTrening", 4);
		GameScene s = Round ();
		s.timer.ttt += 1000;
		s.game.Bosse = Objects (3, false);
		Until (() => s.game.timeGameSeconds == 26);
		int before = s.game.BGrandom;
		while (s.game.timeGameSeconds < 28) {
			Step ();
			if (s.game.timeGameSeconds == 27) {
				Assert.NotEqual (before, s.game.BGrandom);
				Assert.True (s.game.Background [s.game.BGrandom].activeInHierarchy);
				Assert.False (s.game.Background [before].activeInHierarchy);
			}
		}
		Assert.True (s.game.Cipa [0].activeInHierarchy);
		// With BosseTrening at 4 the test expects the warning at 57 s, then at 60 s the spawner
		// off, the third boss object shown instead of the first, and 10 s left.
		Until (() => s.game.BosseComing.activeInHierarchy);
		Assert.Equal (57, s.game.timeGameSeconds);
		Until (() => !s.game.gameObject.activeInHierarchy);
		Assert.Equal (60, s.game.timeGameSeconds);
		Assert.False (s.game.BosseComing.activeInHierarchy);
		Assert.False (s.game.Bosse [0].activeInHierarchy);
		Assert.True (s.game.Bosse [2].activeInHierarchy);
		Assert.Equal (10, s.timer.ttt - Time.time, 3);
	}

	[Fact]
	public void TheSpawnIntervalShrinksInBandsAndTheSpeedRises () {
		GameScene s = Round ();
		s.timer.ttt += 100;
		// From, to, and the speed added, for each band.
		float[,] bands = { { 2f, 1.96f, 0.00008f }, { 1f, 0.98f, 0.00015f }, { 0.8f, 0.792f, 0.00026f }, { 0.6f, 0.5992f, 0.00008f }, { 0.4f, 0.4f, 0.0002f } };
		for (int i = 0; i < bands.GetLength (0); i++) {
			// Each band is entered by setting its start value; one game second later the interval
			// should have dropped one step, e.g. 2 to 1.96 with 0.00008 speed added, while 0.4 no
			// longer drops.
			s.game.catTimeSpawnAmount = bands [i, 0];
			float speed = s.game.MoveSpeed;
			int second = s.game.timeGameSeconds;
			Until (() => s.game.timeGameSeconds > second);
			Assert.Equal (bands [i, 1], s.game.catTimeSpawnAmount, 4);
			Assert.Equal (bands [i, 2], s.game.MoveSpeed - speed, 6);
		}
	}

	[Fact]
	public void WithEveryCatShowingTheSpawnerWalksThePoolAndReusesATappedCat () {
		GameScene s = Round ();
		s.timer.ttt += 100;
		// Every cat of the pool is shown, so no slot is free when the mega spawn is switched on.
		foreach (GameObject cat in s.game.Cat)
			cat.SetActive (true);
		s.game.activeMegaSpawn = true;
		For (7);
		// The walk wrapped past the last cat, which ends the mega spawn.
		Assert.False (s.game.activeMegaSpawn);
		// checkAmountCat is the pool index the walk stopped at; tapping that cat frees its slot,
		// and within 2.5 s it is expected to be shown again.
		GameObject next = s.game.Cat [s.game.checkAmountCat];
		Tap (next);
		Assert.Equal (1, s.score.scoreGame);
		For (2.5f);
		Assert.True (next.activeInHierarchy);
	}

	[Fact]
	public void TapsScoreCatsAndCountMisses () {
		GameScene s = Round ();
		s.score.bustScore = 3;
		GameObject cat = s.game.Cat [0];
		Tap (cat);
		Assert.Equal (3, s.score.scoreS);
		Assert.Equal (1, s.score.scoreGame);
		Assert.Equal (0, s.game.missCounter);
		Assert.False (cat.activeInHierarchy);
		Assert.Equal (cat.transform.position.x, s.game.HitCounter.transform.position.x);
		// A tap on nothing: Engine.Step sends OnMouseDown before Update, so only a tapped
		// catScript could clear the spawner's counter first; here none does, the tap counts as a
		// miss and the miss marker moves to the tap point.
		Engine.Tap (null, new Vector3 (3, 7, 0));
		Step ();
		Assert.Equal (1, s.game.missCounter);
		Assert.Equal (new Vector3 (3, 7, 0), s.game.MissCounter.transform.position);
		GameObject vip = s.game.Cipa [0];
		// A vip carries catScript with the default tag, so it takes the scoring branch like a cat
		// and is no miss.
		vip.SetActive (true);
		Tap (vip);
		Assert.Equal (2, s.score.scoreGame);
		Assert.Equal (1, s.game.missCounter);
	}

	static BustScript Bust (GameScene s, string name) {
		BustScript bust = GameScene.Make<BustScript> ("Bust" + name, false);
		bust.gameObject.AddComponent<Animator> ();
		bust.nameBust = name;
		bust.score = s.score.gameObject;
		bust.game = s.game.gameObject;
		return bust;
	}

	[Fact]
	public void BoostersMultiplyTheCoinsUntilTheirTimeEnds () {
		GameScene s = Round ();
		s.timer.ttt += 100;
		BustScript x2 = Bust (s, "X2");
		catScript pickup = GameScene.Make<catScript> ("X2");
		pickup.gameObject.tag = "X2";
		pickup.bust = x2.gameObject;
		// One frame first so the pickup's Start finds ScoreCounter and Game; GameObject.Find
		// matches active objects only.
		Step ();
		// The X2 tag sends the tap to startBust: no score, no miss, and the coins per tap doubled.
		Tap (pickup.gameObject);
		Assert.False (pickup.gameObject.activeInHierarchy);
		Assert.Equal (0, s.score.scoreGame);
		Assert.Equal (0, s.game.missCounter);
		Tap (s.game.Cat [0]);
		Assert.Equal (2, s.score.scoreS);
		// timeX2 is 9 s: the warning comes 3 s before its end.
		For (6.5f);
		Assert.True (x2.GetComponent<Animator> ().GetBool ("activeOrNo"));
		Assert.Equal (2, s.score.bustScore);
		// By 9 s the booster is expected to have divided the coins back to 1 and hidden itself.
		For (2.5f);
		Assert.Equal (1, s.score.bustScore);
		Assert.False (x2.gameObject.activeInHierarchy);

		BustScript led = Bust (s, "Led");
		led.objectBust = new GameObject ("Led");
		// A 0.2 s interval that the Led booster is expected to undo at its end, back to the
		// spawner's reservCatTime, also hiding its object.
		s.game.catTimeSpawnAmount = 0.2f;
		led.timeBust = Time.time + 1;
		led.gameObject.SetActive (true);
		For (1.5f);
		Assert.Equal (s.game.reservCatTime, s.game.catTimeSpawnAmount);
		Assert.False (led.objectBust.activeInHierarchy);
	}

	[Fact]
	public void BoostersRollWithTheChanceOfTheirLevel () {
		GameScene s = Round ();
		// With the timer off nothing ends the round; X2 is hidden and the spawner shown again
		// before each roll, so every roll starts alike.
		s.timer.gameObject.SetActive (false);
		s.game.Bosse = Objects (3, false);
		GameObject x2 = new GameObject ("X2");
		x2.tag = "X2";
		s.game.Bust = new GameObject[] { x2 };
		for (int level = 0; level <= 5; level++) {
			PlayerPrefs.SetInt ("X2", level);
			int shown = 0;
			// A 25 s frame is past every roll's wait of 15 to 24 s.
			for (int roll = 0; roll < 1000; roll++) {
				x2.SetActive (false);
				s.game.gameObject.SetActive (true);
				Engine.Step (25);
				if (x2.activeInHierarchy)
					shown++;
			}
			// The expected band widens by 2% per level: 5 to 11% at level 0, 15 to 21% at level 5.
			Assert.InRange (shown / 1000f, 0.05f + 0.02f * level, 0.11f + 0.02f * level);
		}
	}

	[Fact]
	public void TheBossFallsToTapsAndTheRoundResumes () {
		GameScene s = Round ();
		s.timer.ttt += 100;
		Bosse1 boss = GameScene.Make<Bosse1> ("Bosse", false);
		boss.gameObject.AddComponent<Animation> ();
		boss.life = new GameObject ("Life");
		boss.life.transform.localScale = new Vector3 (0, 1, 1);
		boss.Bosse = boss.gameObject;
		boss.Game = s.game.gameObject;
		boss.positionBosse = new Transform[] { new GameObject ("BossePoint").transform };
		boss.BosseSound = new AudioClip[] { new AudioClip () };
		TreningBossScript trening = GameScene.Make<TreningBossScript> ("TreningBar", false);
		trening.TreningBar = trening.gameObject;
		trening.TreningBarCanvas = new GameObject ("TreningCanvas");
		trening.Bosse = GameScene.Hidden ("PaidBoss");
		trening._time = s.timer;
		s.game.Bosse = new GameObject[] { boss.gameObject, trening.gameObject, trening.Bosse };
		float ttt = s.timer.ttt;
		Until (() => boss.gameObject.activeInHierarchy);
		Assert.Equal (ttt + 100, s.timer.ttt);
		Assert.True (trening.gameObject.activeInHierarchy);
		Tap (boss.gameObject);
		// One tap widens the life bar from 0 to 0.099 and plays the boss's sound.
		Assert.Equal (0.099f, boss.life.transform.localScale.x, 4);
		Assert.Contains (boss.BosseSound [0], Engine.played);
		while (boss.life.transform.localScale.x <= 1)
			Tap (boss.gameObject);
		int background = s.game.BGrandom;
		// One tap past full life ends the fight: the test expects the boss's animation named "" to
		// play and the spawner back about 3.2 s later, with reservTime left, a new background and
		// minusLife at 0.085.
		Tap (boss.gameObject);
		float fell = Time.time;
		Assert.True (boss.animation.IsPlaying (""));
		Until (() => s.game.gameObject.activeInHierarchy);
		Assert.InRange (Time.time - fell, 3.2f, 3.35f);
		Assert.False (boss.gameObject.activeInHierarchy);
		Assert.Equal (s.game.reservTime, s.timer.ttt - Time.time, 3);
		Assert.NotEqual (background, s.game.BGrandom);
		Assert.Equal (0.085f, boss.minusLife.x, 4);

		trening.BossTrening ();
		Assert.True (trening.Bosse.activeInHierarchy);
		Assert.False (trening.gameObject.activeInHierarchy);
		Assert.Equal (10, s.timer.ttt - Time.time, 3);
		Assert.Equal (1, PlayerPrefs.GetInt ("BosseTrening"));
	}

	[Fact]
	public void GameOverSavesTheRoundAndContinuesForCoins () {
		PlayerPrefs.SetInt ("ScoreBank", 65);
		GameScene s = Round ();
		// One cat is the whole score: ScoreGame 1 and the bank 65 + 1 = 66 at game over.
		Tap (s.game.Cat [0]);
		Until (() => s.continueBar.gameObject.activeInHierarchy);
		Assert.False (s.game.gameObject.activeInHierarchy);
		Assert.Equal (1, PlayerPrefs.GetInt ("ScoreGame"));
		Assert.Equal (66, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.Equal (s.game.timeGameSeconds, PlayerPrefs.GetInt ("TimeGame"));
		Assert.Contains (s.timer.GameOver, Engine.played);
		Step ();
		// The first continue costs 10 coins (66 to 56) and restarts the spawner with 6.1 s left.
		s.continueBar.ContinueGame ();
		Assert.Equal (56, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.Equal ("-60", s.continueBar.MonetContinueText.text);
		Assert.True (s.game.gameObject.activeInHierarchy);
		Assert.Equal (6.1f, s.timer.ttt - Time.time, 3);
		s.timer.costilContinueMenu ();
		Until (() => s.continueBar.gameObject.activeInHierarchy);
		Step ();
		// With 56 coins the second continue takes nothing and opens the shop; ResumContinueBar
		// brings the bar back.
		s.continueBar.ContinueGame ();
		Assert.Equal (56, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.True (s.continueBar.Shop [0].activeInHierarchy);
		Assert.False (s.continueBar.gameObject.activeInHierarchy);
		s.continueBar.ResumContinueBar ();
		Assert.True (s.continueBar.gameObject.activeInHierarchy);
		Assert.False (s.continueBar.Shop [0].activeInHierarchy);

		TimerChoose choose = GameScene.Make<TimerChoose> ("TimerChoose");
		choose._SpawCat = s.game.gameObject;
		// The clip has the default 1 s length: no level change in its first frame, level 3 once
		// the second has passed.
		choose.gameObject.AddComponent<Animation> ().Play ("TimeChooseAnimation");
		Step ();
		Assert.Equal (2, Application.loadedLevel);
		For (1);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void SavedBestsOnlyRise () {
		PlayerPrefs.SetInt ("BestScoreGame", 50);
		PlayerPrefs.SetInt ("MissBestGame", 1);
		PlayerPrefs.SetInt ("BestTimeGame", 30);
		GameScene s = Round ();
		s.game.missCounter = 4;
		s.game.timeGameSeconds = 20;
		// Called directly: a best is replaced only when beaten, and for misses a higher count
		// beats, so 4 replaces 1 while score 0 and 20 s leave 50 and 30.
		s.game.SaveParametrGame ();
		Assert.Equal (50, PlayerPrefs.GetInt ("BestScoreGame"));
		Assert.Equal (4, PlayerPrefs.GetInt ("MissBestGame"));
		Assert.Equal (30, PlayerPrefs.GetInt ("BestTimeGame"));
	}

	[Fact]
	public void PauseKeepsTheTimeLeftUntilResume () {
		GameScene s = Round ();
		For (1);
		float left = s.timer.ttt - Time.time;
		s.pause.PauseGame ();
		Assert.False (s.pause.gameObject.activeInHierarchy);
		Assert.False (s.timer.gameObject.activeInHierarchy);
		Assert.False (s.game.gameObject.activeInHierarchy);
		Assert.True (s.pause.PuaseGame [0].activeInHierarchy);
		For (10);
		s.continueBar.ResumeGame ();
		Assert.Equal (left, s.timer.ttt - Time.time, 3);
		Assert.True (s.game.gameObject.activeInHierarchy);
		Assert.True (s.timer.gameObject.activeInHierarchy);
	}

	[Fact]
	public void DuringABossPauseHidesTheBossAndContinueOnlyPays () {
		PlayerPrefs.SetInt ("ScoreBank", 20);
		GameScene s = Round ();
		Step ();
		// As SpawCat hands over to a boss.
		s.game.gameObject.SetActive (false);
		s.continueBar.Bosse.SetActive (true);
		s.pause.PauseGame ();
		Assert.False (s.continueBar.Bosse.activeInHierarchy);
		s.continueBar.ResumeGame ();
		Assert.True (s.continueBar.Bosse.activeInHierarchy);
		Assert.False (s.game.gameObject.activeInHierarchy);
		Until (() => s.continueBar.gameObject.activeInHierarchy);
		Step ();
		s.continueBar.ContinueGame ();
		Assert.Equal (10, PlayerPrefs.GetInt ("ScoreBank"));
		Assert.False (s.game.gameObject.activeInHierarchy);
		Assert.Equal (6.1f, s.timer.ttt - Time.time, 3);
	}
}

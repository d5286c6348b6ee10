// Does Unity's part for the game scene (level 2) on the stand-in engine of stubs/: creates the
// objects of that scene that a round touches, with the inspector values their scripts read, and
// plays one round as a player would. Usage: dotnet run --project example [seed]
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of the game scene and links their inspector fields; the fields keep handles
/// on the scripts that Main and the tests drive and read.
/// </summary>
public class GameScene {

	public SpawCat game;
	public Score score;
	public TimerGame timer;
	public ContinueBarScript continueBar;
	public SoundScript pause;

	/// <summary>
	/// Every new GameObject joins Engine.scene, and Engine.Step calls Start only on active objects,
	/// so an object made inactive stays unstarted until something activates it.
	/// </summary>
	public static T Make<T> (string name, bool active = true) where T : Component, new() {
		GameObject go = new GameObject (name);
		go.SetActive (active);
		return go.AddComponent<T> ();
	}

	// The spawner comes first, so its Start switches the timer off before the timer's own Start.
	public GameScene () {
		game = Make<SpawCat> ("Game");
		// The indexer adds a 4 s state named "New Animation"; as the first state it is the one a
		// plain Play() runs, and the frame loop stops it after 4 s of play.
		game.gameObject.AddComponent<Animation> () ["New Animation"].length = 4;
		game.Cat = Pool ("Cat", 20);
		game.Cipa = Pool ("Cipa", 7);
		game.Background = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			FoneMusic fone = Make<FoneMusic> ("Fon", false);
			fone.spiral = Make<Animation> ("Spiral").gameObject;
			game.Background [i] = fone.gameObject;
		}
		game.positionSpawn = new Transform[80];
		for (int i = 0; i < 80; i++) {
			game.positionSpawn [i] = new GameObject ("Podushka").transform;
			// Ten cushions to a row: slot 23 sits at (3, 2, 0), so the grid spans x 0 to 9 and y 0
			// to 7.
			game.positionSpawn [i].position = new Vector3 (i % 10, i / 10, 0);
		}
		// Four built-in cats; the slots after them take the bought ones.
		game.CatSprite = new Sprite[21];
		game.catShopSprite = new Sprite[21];
		for (int i = 0; i < 21; i++) {
			game.CatSprite [i] = i < 4 ? new Sprite () : null;
			game.catShopSprite [i] = new Sprite ();
		}
		game.TutorialObject = new GameObject[] { Hidden ("Tutorial"), Hidden ("Tutorial") };
		game.MissCounter = Make<Animation> ("MissCounter").gameObject;
		game.HitCounter = Make<hitScriptAnimation> ("HitCounter").gameObject;
		game.HitCounter.AddComponent<Animation> ();
		game.BosseComing = Make<Animation> ("BosseComing", false).gameObject;
		game.soundSpawnCat = new AudioClip ();

		score = Make<Score> ("ScoreCounter");
		score.scText = score.gameObject.AddComponent<Text> ();

		timer = Make<TimerGame> ("TimerAdder");
		timer.thText = timer.gameObject.AddComponent<Text> ();
		timer.game = game.gameObject;
		timer.GameOver = new AudioClip ();

		// Starts inactive; Main's loop and several tests take its activation as the end of the
		// round.
		continueBar = Make<ContinueBarScript> ("ContinueBar", false);
		continueBar.MonetContinueText = continueBar.gameObject.AddComponent<Text> ();
		continueBar.continueGO = Hidden ("ContinueGo");
		continueBar.game = game.gameObject;
		continueBar._timeGo = timer.gameObject;
		continueBar._time = timer;
		continueBar.Tutorial = game.TutorialObject;
		continueBar.Bosse = Hidden ("Bosse");
		continueBar.Shop = new GameObject[] { Hidden ("Shop"), Hidden ("Shop") };

		pause = Make<SoundScript> ("Pause");
		pause.PuaseGame = new GameObject[] { Hidden ("PauseMenu"), Hidden ("PauseBar"), game.gameObject };
		pause.Bossee = continueBar.Bosse;
		pause._timer = timer;
		pause._cont = continueBar;

		// These links run back from the timer and continue bar to objects made after them, so they
		// wait until all exist.
		timer.Animcontinue = continueBar.gameObject;
		timer.AnimContinueGo = continueBar.continueGO;
		timer.PauseG = pause.gameObject;
		continueBar.PauseGame = pause.gameObject;
	}

	public static GameObject Hidden (string name) {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		return go;
	}

	static GameObject[] Pool (string name, int size) {
		GameObject[] pool = new GameObject[size];
		for (int i = 0; i < size; i++) {
			pool [i] = Make<catScript> (name, false).gameObject;
			pool [i].AddComponent<SpriteRenderer> ();
			pool [i].AddComponent<Animation> ();
		}
		return pool;
	}

	public static void Main (string[] args) {
		// Reset must come before the scene is built, since it clears Engine.scene, and before the
		// seed, since it reseeds with 0; a non-numeric argument makes int.Parse throw.
		Engine.Reset (2);
		if (args.Length > 0)
			UnityEngine.Random.seed = int.Parse (args [0]);
		GameScene scene = new GameScene ();
		Engine.Step (0.02f); //первый кадр: обучение
		scene.continueBar.ResumeGame (); //нажатие на обучение
		bool missed = false;
		int second = -1;
		while (!scene.continueBar.gameObject.activeInHierarchy) {
			// Each frame taps the first shown cat at its own position; the tap reaches its
			// OnMouseDown in the next Step.
			GameObject cat = Array.Find (scene.game.Cat, c => c.activeInHierarchy);
			if (cat != null)
				Engine.Tap (cat, cat.transform.position);
			else if (!missed && Time.time > 3) {
				missed = true;
				Engine.Tap (null, new Vector3 (-4, -4, 0));
			}
			Engine.Step (1 / 30f);
			// second starts at -1, so the first frame prints, then one line per whole second of
			// game time.
			if ((int)Time.time > second) {
				second = (int)Time.time;
				Console.WriteLine ("time " + scene.timer.thText.text + "  score " + scene.score.scText.text + "  misses " + scene.game.missCounter);
			}
		}
		// GetInt gives 0 for a key never saved.
		foreach (string key in new string[] { "ScoreGame", "ScoreBank", "BestScoreGame", "MissGame", "TimeGame" })
			Console.WriteLine (key + " " + PlayerPrefs.GetInt (key));
	}
}

using System;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The stand-in engine keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts a new process on the game scene (level 2), with no saved prefs.
public class Play {

	public Play () {
		Engine.Reset (2);
		PlayGamesPlatform.Instance = new PlayGamesPlatform ();
		InterstitialAd.shows = 0;
	}

	public static void Step () {
		Engine.Step (0.1f);
	}

	public static void For (float seconds) {
		float end = Time.time + seconds - 0.05f;
		while (Time.time < end)
			Step ();
	}

	public static void Until (Func<bool> done) {
		for (int frame = 0; frame < 2000 && !done (); frame++)
			Step ();
		Assert.True (done ());
	}

	public static void Tap (GameObject target) {
		Engine.Tap (target, target.transform.position);
		Step ();
	}

	public static GameObject[] Objects (int count, bool active = true) {
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects [i] = GameScene.Make<SpriteRenderer> ("Item", active).gameObject;
		return objects;
	}

	// The game scene after its first frame and the tap on the tutorial, with the first cat shown.
	public static GameScene Round () {
		GameScene scene = new GameScene ();
		Step ();
		scene.continueBar.ResumeGame ();
		Step ();
		return scene;
	}
}

/*
 * Tests of the menu, logo, sound, leaderboard, ad and share scripts, each on the fresh state
 * Play's constructor sets up. Each test builds only the objects its script reads and drives frames
 * with Step, Tap, For and Press. It then checks the loaded level, the saved prefs and the counters
 * kept by the ad and Play Games classes.
 */
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void TheLogoLoadsTheMenu () {
		// Logo is called directly; Application.LoadLevel only asks for a level, and the load
		// happens at the end of the next Step.
		GameScene.Make<Iniciliazacia> ("Logo").Logo ();
		Step ();
		Assert.Equal (1, Application.loadedLevel);
	}

	/// <summary>
	/// Resets to the menu level so each button gets its own scene; Tap's one frame starts the
	/// button, delivers its OnMouseDown and applies any level asked in it.
	/// </summary>
	static int LevelAfterTap<T> () where T : MonoBehaviour, new() {
		Engine.Reset (1);
		Tap (GameScene.Make<T> ("Button").gameObject);
		return Application.loadedLevel;
	}

	[Fact]
	public void TapsMoveBetweenTheScenes () {
		Assert.Equal (2, LevelAfterTap<StartTheGame> ());
		Assert.Equal (2, LevelAfterTap<Retry> ());
		Assert.Equal (4, LevelAfterTap<StoreOpen> ());
		Assert.Equal (4, LevelAfterTap<ShopGo> ());
		// Each LevelAfterTap sets Social.Active back to null, so this platform must have been
		// activated in the last, ShopGo, frame.
		Assert.Same (PlayGamesPlatform.Instance, Social.Active);
		Assert.True (Social.localUser.authenticated);
		GameScene.Make<ContinueBarScript> ("ContinueBar", false).GameOver ();
		Step ();
		Assert.Equal ("GameOver", Application.loadedLevelName);
		Tap (GameScene.Make<ExitScript> ("Exit").gameObject);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void SoundShowsItsIconFlipsAndSilencesTheGame () {
		// Saved before the first Step so the sound script's Start reads it, which the test expects
		// to put the first (off) sprite on the icon.
		PlayerPrefs.SetInt ("NoSound", 1);
		SoundScript sound = GameScene.Make<SoundScript> ("Sound");
		sound.gameObject.tag = "Sound";
		sound.SoundObjectImage = new Image[] { GameScene.Make<Image> ("Off"), GameScene.Make<Image> ("On"), GameScene.Make<Image> ("Icon") };
		sound.SoundObjectImage [0].sprite = new Sprite ();
		sound.SoundObjectImage [1].sprite = new Sprite ();
		Step ();
		Assert.Same (sound.SoundObjectImage [0].sprite, sound.SoundObjectImage [2].sprite);
		sound.NoSound ();
		Assert.Same (sound.SoundObjectImage [1].sprite, sound.SoundObjectImage [2].sprite);
		Assert.Equal (0, PlayerPrefs.GetInt ("NoSound"));
		// A second flip silences the game again, so a whole round to its end records no clip in
		// Engine.played.
		sound.NoSound ();
		GameScene s = Round ();
		Until (() => s.continueBar.gameObject.activeInHierarchy);
		Assert.Empty (Engine.played);
	}

	[Fact]
	public void LoadboardReportsTheBestsAndShowsTheBoardList () {
		// The Play Games class keeps a score only for a signed-in user, so these bests also show
		// that the tap signed the user in.
		PlayerPrefs.SetInt ("BestScoreGame", 40);
		PlayerPrefs.SetInt ("MissBestGame", 3);
		PlayerPrefs.SetInt ("BestTimeGame", 25);
		Tap (GameScene.Make<Loadboard> ("Loadboard").gameObject);
		PlayGamesPlatform games = PlayGamesPlatform.Instance;
		Assert.Equal (40, games.best ["LEADERBOARD_ID_HIT"]);
		Assert.Equal (3, games.best ["LEADERBOARD_ID_MISS"]);
		Assert.Equal (25, games.best ["LEADERBOARD_ID_TIME"]);
		// One tap opens one screen, the list of all boards.
		Assert.Equal (1, games.shows);
	}

	[Fact]
	public void TheBannerShowsOnlyOnGameOverAndTheInterstitialOnceLoaded () {
		AddBanner banner = GameScene.Make<AddBanner> ("Banner");
		Step ();
		Assert.False (banner.bannerView.showing);
		Application.LoadLevel (3);
		// Two frames: one to apply LoadLevel(3), one for the banner script to act on it.
		Step ();
		Step ();
		Assert.True (banner.bannerView.showing);
		PlayerPrefs.SetInt ("Ads", 5);
		GameScene.Make<AddMobGameOver> ("Interstitial");
		Step ();
		Assert.False (banner.bannerView.showing);
		Assert.Equal (0, InterstitialAd.shows);
		PlayerPrefs.SetInt ("Ads", 0);
		For (1);
		Assert.Equal (1, InterstitialAd.shows);
	}

	[Fact]
	public void TheShareMenuShowsOnAboutOneStartInFive () {
		// Engine.Reset seeds Random with 0, so the 100 draws of one frame repeat between runs; 10
		// to 30 shown brackets a one-in-five chance.
		ShareScript[] shares = new ShareScript[100];
		for (int i = 0; i < shares.Length; i++) {
			shares [i] = GameScene.Make<ShareScript> ("Share");
			shares [i].ShareMenu = GameScene.Hidden ("ShareMenu");
		}
		Step ();
		ShareScript[] shown = shares.Where (share => share.ShareMenu.activeInHierarchy).ToArray ();
		Assert.InRange (shown.Length, 10, 30);
		shown [0].CloseShareMenu ();
		Assert.False (shown [0].ShareMenu.activeInHierarchy);
	}

	[Fact]
	public void TheMenuMoves () {
		Engine.Reset (1);
		PlayerPrefs.SetInt ("GameTrening", 3);
		kozaAnimation koza = GameScene.Make<kozaAnimation> ("Background");
		KozaAnimationMove goat = GameScene.Make<KozaAnimationMove> ("KozaNorm");
		koza.Koza = goat.gameObject;
		koza.Trening = new GameObject ("Hint");
		// Every start faces along y, so the goat runs to targets 3 to 5, on the right.
		koza.pozitionOne = Objects (6).Select (start => start.transform).ToArray ();
		foreach (Transform start in koza.pozitionOne)
			start.rotation = Quaternion.Euler (0, 180, 0);
		koza.goPositionOne = Objects (6).Select (target => target.transform).ToArray ();
		for (int i = 0; i < 6; i++)
			koza.goPositionOne [i].position = new Vector3 (i < 3 ? -10 : 10, 0, 0);
		Fone1 fone = GameScene.Make<Fone1> ("Fone");
		fone.transform.position = new Vector3 (5.1f, 0, 0);
		ZeroScript zero = GameScene.Make<ZeroScript> ("Zero");
		zero.transform.position = new Vector3 (-3.2f, 0, 0);
		hitScriptAnimation hit = GameScene.Make<hitScriptAnimation> ("Hit");
		TestScript shrink = GameScene.Make<TestScript> ("Shrink");
		AnimationMagic magic = GameScene.Make<AnimationMagic> ("Cube");
		// Reading the clip adds it with the default 1 s length; Step advances playing clips after
		// Update and OnGUI, so a clip started by a pressed button has already moved 0.1 s when
		// that frame ends.
		AnimationState cube = magic.gameObject.AddComponent<Animation> () ["cubemove"];
		Engine.Press ("StartNormaly");
		Step ();
		Assert.Equal (0.1f, cube.time, 2);
		// For stops 0.05 s short of its end, so 0.9 s runs nine 0.1 s frames and leaves the time
		// at about 1.0.
		For (0.9f);
		Assert.False (koza.Trening.activeInHierarchy);
		Assert.Equal (4, goat.transform.position.x, 1);
		// Both scroll left 3 units a second, and the second frame wraps them.
		Assert.Equal (11.65f - 2.4f, fone.transform.position.x, 1);
		Assert.Equal (3.2855f - 2.4f, zero.transform.position.x, 1);
		Assert.Equal (1.5f, hit.transform.position.y, 1);
		Assert.Equal (0, shrink.transform.localScale.x, 1);
		Engine.Press ("StartFromTheMiddle");
		Step ();
		// The clip has run its 1 s out and rewound by now; 0.6 is half its length plus this
		// frame's 0.1, so this button is expected to start it halfway.
		Assert.Equal (0.6f, cube.time, 2);
		For (4.5f);
		Assert.True (goat.transform.position.x < 4);
	}
}

using UnityEngine;

/// <summary>
/// Runs a round: spawns cats, VIPs and boosters on timers, speeds up once per second, swaps
/// backgrounds and hands over to a boss every 60 seconds.
/// </summary>
public class SpawCat : MonoBehaviour {//спавн котов и прочего интерактива

	public GameObject[] Cat; //коты !!!массив
	public GameObject[] Cipa; //випы !!!массив
	public GameObject[] Background; //ФОНЫ
	public GameObject[] Bosse; //боссы коты !!!массив
	public GameObject[] Bust; //усилители !!!массив
	public GameObject[] foneShop; //фоны в магазине !!!массив
	public Sprite[] CatSprite; //все спрайты котов
	public Sprite[] catShopSprite; //все спрайты котов в магазине
	public Transform[] positionSpawn; //позиции на подухах !!!массив
	public GameObject[] TutorialObject; //обучение
	public AudioClip[] SoundCat; //звуки спавна котов
	public AudioClip[] ShopSound; //звуки спавна котов из магаза
	public AudioClip soundSpawnCat; //звук спавна котов
	private GameObject _timerGo; //для таймера
	private GameObject _ScoreGo; //для счета в гейм овер
/*усилители*/
	public GameObject MissCounter,x2,x4,HitCounter;
	public GameObject BosseComing; //надпись босс идет

	public bool activeMegaSpawn; //активирован мега спавн?
	private int spawnNumber; //переменная куда спалит кот
	private int checkAmountCipa; //кол-во випов
	public int checkAmountCat; //кол-во котов
	public int missCounter; //кол-во случ. пропущ. котов
	private int spawnSprite; //рандом для спрайтов
	private int AllFon; //всего фонов
	public int numberCatScene; //кол-во котов в игре
	public int allCat; //всего котов
	private int numberFoneScene; //номер фона в игре
	public int BGrandom; //рандом фонов
	public int NoCloneBg; //задержка фона
	public int timeGameSeconds; //время игры
	private int timeToBosse; //для спавна боссов
	private int scoreGame; //для счета в магазине
	private catScript _catScript; //скрипт для позиции (деактив)

    private GameObject tBosse;
	public TimerGame _timer; //скрипт таймера
	private Score _Score; //скрипт подсчета очков
	public bool  counter; //работает счетчик напдупор 
	private float Second; //секунда на таймер
	private float reservCipaTime; //виповый спавн сделать
	private float TimeCat,timeBust; //для кота и для бонуса спавн
	private float timeCipa; //для випового спавна
	public float catTimeSpawnAmount; //время спавна котов
	public float reservCatTime; //резерв для спавна котов
	public float cipaTimeSpawnAmount; //время спавна форсуров
	public float MoveSpeed; //скорость кота

	public float reservTime;
	private Vector3 missPoint; //счетчик в куче
	public float timeX2, timeX4, timeX8; //тайм для закрисивания

	void Start () { //старт
		// Purchased backgrounds are written from slot 4 upward, so slots 0 to 3 keep the built-in
		// ones.
		numberFoneScene = 4; //начало от 4 двойки втройке иди
		checkStuffFon (numberFoneScene, Background, foneShop, "Fon"); //смотрим какие куплены фоны
		// Random picks use 0 to AllFon-1, so filled background slots must be contiguous from 0.
		for (int i = 0; i <= Background.Length-1; i++) { //перебираем фоны
			if (Background[i] != null) //если есть не пустые
				AllFon++; //то +измен кол-во фонов
	}
		loadParametrBust (); //загружаем Х2 и Х4
		// Integer Range excludes the top, so the first booster roll comes 15 to 24 seconds in.
		timeBust = Random.Range (15, 25); //рандом до бонуса
		_ScoreGo = GameObject.Find ("ScoreCounter"); //найти обьект счета
		_Score = _ScoreGo.GetComponent <Score> (); //нахоим скрипт
		_timerGo = GameObject.Find("TimerAdder"); //найти обьект таймера
		_timer = _timerGo.GetComponent <TimerGame> (); //находим скрипт таймера
		// The timer and this spawner both start switched off while the two tutorial objects show.
		_timer.gameObject.SetActive (false); //даект таймера
		TutorialObject [0].SetActive (true); //старт обучения 1
		TutorialObject [1].SetActive (true); //старт обучения 2
		gameObject.SetActive (false);   //деакт спавна
		BGrandom = Random.Range (0, AllFon); //рандомный фон
		// Storing the first pick makes the next swap differ from it.
		NoCloneBg = BGrandom; //нот РАнд
		Background [BGrandom].SetActive (true); //вкл фон
		// Near-zero speed until the per-second ramp raises it.
		MoveSpeed = 0.0001f; //скорость перед началом
		timeCipa = 10; //машажабное время к спавну випов
		catTimeSpawnAmount = 2; //время спавна котов
		reservCatTime = 2; //нут ацда
		counter = false; //счетчик напдупор
		cipaTimeSpawnAmount = 10; //время спавна випов
		reservCipaTime = 10; //резерв випов спавна
		numberCatScene = 0; //дефолт котов

		// checkStuff increments before writing, so purchased cat sprites go to slot 4 onward.
		allCat = 3; //всего 3 кота
		activeMegaSpawn = false; //некст раунд надо.....
		checkAmountCat = 0; //кол-во котов спавна
		checkStuff(allCat,CatSprite,catShopSprite,"Cat"); //проверка на купленность котов
		checkStuffAudio(allCat,SoundCat, ShopSound, "Cat"); //какие звуки спавна котов из магаза

		// numberCatScene is the exclusive bound for sprite picks, so filled sprite slots must be
		// contiguous from 0.
		for (int i = 0; i <= CatSprite.Length-1; i++) { //подсчет кол-во купленных котов
			if(CatSprite[i] != null)
				numberCatScene++; //+1 к кол-во котов
		}
	}
	// Update is called once per frame
	void Update () { //засвой релой ицра
		Counter (); //счетчик напдупор нахюя

		// Runs once per second, with Second holding the last tick.
		if(Time.time >= Second + 1) { //если время больше секунды + 1 раз в сек
			// Bands on catTimeSpawnAmount: steps of 0.04 down to 1.3, then 0.02 to 0.9, 0.008 to
			// 0.7, 0.0008 to 0.5, then only speed rises. From 2.0 it takes about 18 ticks to reach
			// the 0.02 band.
			if (catTimeSpawnAmount >= 1.3f && catTimeSpawnAmount < 2.01f) { //изменение спавна котов с точностью до сотых и тысячных
				MoveSpeed += 0.00008f; //увелечение скорости котов
				// The reserve values shrink in step, so later restores pick up the current
				// difficulty.
				reservCatTime -= 0.04f; //уменьшение спавна котов
				cipaTimeSpawnAmount -= 0.04f; //уменьш спавна випов
				reservCipaTime -= 0.04f; //чушь какая т
				catTimeSpawnAmount -= 0.04f; //чушь какая тож
			}
			else if (catTimeSpawnAmount >= 0.9f && catTimeSpawnAmount < 2.01f) { //для сотых точность
				catTimeSpawnAmount -= 0.02f;
				reservCatTime -= 0.02f;
				cipaTimeSpawnAmount -= 0.02f;
				reservCipaTime -= 0.02f;
				MoveSpeed += 0.00015f;
			}
			else if (catTimeSpawnAmount >= 0.7f && catTimeSpawnAmount < 2.01f) { //тысячные жизнь щастье
				// 0.08f/10 is 0.008 per second.
				catTimeSpawnAmount -= 0.08f/10;
				reservCatTime -= 0.08f/10; //видно всё
				cipaTimeSpawnAmount -= 0.08f/10;
				reservCipaTime -= 0.08f/10;
				MoveSpeed += 0.00026f;
			}
			else if (catTimeSpawnAmount >= 0.5f && catTimeSpawnAmount < 2.01f) { //10тысячных
				// 0.08f/100 is 0.0008 per second.
				catTimeSpawnAmount -= 0.08f/100; 
				reservCatTime -= 0.08f/100; //черно
				cipaTimeSpawnAmount -= 0.08f/100; 
				reservCipaTime -= 0.08f/100;
				MoveSpeed += 0.00008f;
			}
			else  //завершеный этап игры в деавишь мит?
				MoveSpeed += 0.0002f; //увелечить скорость котов		
			Second = Time.time; //сетешь через секунду
			// Saved as TimeGame and compared with BestTimeGame.
			timeGameSeconds += 1; //+1 время игры
			timeToBosse += 1; //+1 к бамбосам
		}
		
		if(Time.time >= TimeCat) //если время больше времени спавна котов
		{
				SpawnCat (); //вызвать спавн котов
				TimeCat = Time.time; //время спавна сдвинуть
				// The next cat is due one interval after this frame, so a long frame delays spawns
				// rather than bunching them.
				TimeCat += catTimeSpawnAmount; //затулить обратно
		}
		
		if(Time.time >= timeCipa) { //если время больше времени  спавна випов
				SpawnCipa (); //спавни выы
				// VIPs follow the same scheme, with the first one due at 10 seconds.
				timeCipa = Time.time + cipaTimeSpawnAmount; //сдвиг и затулки випов
		}
		
		if(activeMegaSpawn) //если мега спавн активне
		{
			// Forces a 0.2 s interval every frame until checkAmoun restores reservCatTime when the
			// pool wraps.
			catTimeSpawnAmount = 0.2f; //усупер быстрый спавн котов
		}
		// The background swaps once, in the frame the boss counter reaches 27, partway to the boss.
		if (timeToBosse == 27 && Second == Time.time) { //если время до босса уже 27
			Background [BGrandom].SetActive (false); //выключение фонаa
			spawnNewBackground (); //загрузка нового фона 
			
			LoadAnimationTIme(); //сохраняем положение спирали
		}

		// From 57 the "boss coming" banner plays; at 60 the spawner hands over to a boss.
		if (timeToBosse >= 57) { //если картинка бамбосов уже 57
	
			BosseComing.SetActive(true); //активация "Босс уже"
			BosseComing.gameObject.GetComponent<Animation>().Play(); //анимация "Босс уже"
			if(timeToBosse >= 60){ //если время 60
				// Keeps the remaining round time plus 1.5 s before the deadline is changed.
				reservTime = _timer.ttt - Time.time + 1.5f; //оствшиеся 10 секунд сохраняются
				BosseComing.SetActive(false); //отключение "Босс уже"
				timeToBosse = 0; //обновление времени до босса
				gameObject.SetActive(false); //отключение спавна котов
				// Until BosseTrening reaches 4 the tutorial boss runs and 100 seconds are added;
				// after that the regular boss gets a fresh 10-second deadline.
				if(PlayerPrefs.GetInt("BosseTrening") != 4)  {//если босса тренинг закончено (интерактивное обучение)
					Bosse[0].SetActive(true); //активация босса + треннинг спавн отключен
					Bosse[1].SetActive(true); //тренинг
					_timer.ttt += 100; //таймер накидываем
				}else{
					Bosse[2].SetActive(true); //вкл адыну платный
					_timer.ttt = Time.time + 10; //самм таймер кагдуем
				}
				Background [BGrandom].SetActive (false); //0тключение фона
				}
		
			}
		spawnBust (); //спавн усилителей
	

		}
	
	/// <summary>
	/// Copies items whose PlayerPrefs key (name plus index) equals 1 into slots after all;
	/// StuffShop must be at least as long as Stuff.
	/// </summary>
	void checkStuff(int all, Sprite[] Stuff, Sprite[] StuffShop, string nameStuff){ //суть понял
		for (int i =  0; i <= Stuff.Length-1; i++) {
			if(PlayerPrefs.GetInt(nameStuff + i) == 1){
				all++;
				Stuff[all] = StuffShop[i];
			}
		}
	}

	void checkStuffAudio(int all, AudioClip[] Stuff, AudioClip[] StuffShop, string nameStuff){
		for (int i =  0; i <= Stuff.Length-1; i++) {
			if(PlayerPrefs.GetInt(nameStuff + i) == 1){
				all++;
				Stuff[all] = StuffShop[i];
			}
		}
	}

	/// <summary>
	/// Writes at all and then increments, so the first purchase lands on the starting index itself.
	/// </summary>
	void checkStuffFon(int all, GameObject[] Stuff, GameObject[] StuffShop, string nameStuff){ //тоже мух
		for (int i =  0; i <= Stuff.Length-1; i++) {
			if(PlayerPrefs.GetInt(nameStuff + i) == 1){
				Stuff[all] = StuffShop[i];
				all++;
			}
		}
	}

	/// <summary>
	/// Missing keys fall back to 9, 7 and 7 seconds; stored values are read as ints.
	/// </summary>
	void loadParametrBust(){ //загружаем котиков!!!

		if(PlayerPrefs.HasKey("X2")) //если есть усилитель х2
			timeX2 = PlayerPrefs.GetInt("X2"); //загрузить время активац
		else
			timeX2 = 9; //изначалдное из фабрики

		if(PlayerPrefs.HasKey("X4")){ //если есть усилитель х4
			timeX4 = PlayerPrefs.GetInt("X4"); //загрузить время активац
		}else
			timeX4 = 7; //изначалдное из фабрики

		if(PlayerPrefs.HasKey("X8")){ //если есть усилитель х8
			timeX8 = PlayerPrefs.GetInt("X8"); //загрузить время активац
		}else
			timeX8 = 7; //изначалдное из фабрики
	}

	void spawnBust(){ //спавним котиков. !!! рут кучу-кучу кода
		// Row is the booster index, column its level stored under the booster's tag, so at most
		// six boosters and levels 0 to 5. Booster 0 at level 3 spawns with 0.14 per roll.
		float[,] chanceBust = new float[6,6]{{0.08f,0.1f,0.12f,0.14f,0.16f,0.18f}, {0.05f,0.06f,0.07f,0.08f,0.09f,0.1f}, {0.01f,0.02f,0.03f,0.04f,0.05f,0.06f}, {0.08f,0.11f,0.12f,0.13f,0.15f,0.17f},{0.04f,0.05f,0.07f,0.09f,0.1f,0.11f},{0.02f, 0.03f, 0.05f, 0.06f, 0.08f, 0.09f}}; //массив вероятностей спавна усилителей (тупо сдох)


		if (Time.time > timeBust) { //если врямя уже больше бонуса = запускаемся
			timeBust = Time.time + Random.Range(15,25); //увеличиваем ожидание бонуса
			for(int i = 0; i<= Bust.Length -1; i++){ //перебираем тыккещие бонусы в коллекции
				// Random.value includes both 0 and 1.
				float randomBust = Random.value; //даблешка рандом от 0 до 1: 90% это дробная часть = до нуля или до 1
				if(randomBust <= chanceBust[i, PlayerPrefs.GetInt(Bust[i].tag)]){ //если даблешка спавна меньше или равно вероятности прописных спавна усилителей
					// Boosters use only the first 70 spawn positions; cats and VIPs use 80.
					Bust[i].transform.position = positionSpawn[Random.Range (0, 70)].transform.position; //позиционуем бонус
					Bust[i].SetActive(true);} //включаем усилитель 
			}
		}
	}

	/// <summary>
	/// Rerolls recursively until the pick differs from the previous one, so at least two
	/// backgrounds are needed.
	/// </summary>
	public void spawnNewBackground()
	{	//спавним новый фон
		BGrandom = Random.Range (0, AllFon); //рандом фонов
		if(NoCloneBg != BGrandom){ //если новый фон не равен старому фону
			Background [BGrandom].SetActive (true); //то загружена!!! а то можно и 2 одинаковых фона спавнить подряд
			NoCloneBg = BGrandom; //сохраняем предыдущий фон
		}
		else{
			spawnNewBackground(); //заново делаем спавн фона
		}
	}

	/// <summary>
	/// Cat is a pool walked in order; if the cat at the index is still active, that tick spawns
	/// nothing.
	/// </summary>
	void SpawnCat ()
	{ //спавн котов
		if (Cat [checkAmountCat].gameObject.activeInHierarchy == false) { //если кот из коллекции спавна не в иерархии 
			Cat [checkAmountCat].GetComponent<SpriteRenderer> ().sprite = CatSprite [Random.Range (0, numberCatScene)]; //изменяем спрайт котов
			Cat [checkAmountCat].gameObject.SetActive (true); //то включаем кота
			if (PlayerPrefs.GetInt ("NoSound") != 1 ) //если звук есть
			AudioSource.PlayClipAtPoint (soundSpawnCat, transform.position); //спавним звук
			Cat [checkAmountCat].animation.Play (); //анимируем кота (появился)
			spawnNumber = Random.Range(0,80); //рандомим позицию
			// The catScript gets the spawn index 0 to 79 together with the position.
			Cat[checkAmountCat].gameObject.GetComponent <catScript> ().spawn = spawnNumber; //придаём позицию
			Cat[checkAmountCat].transform.position = positionSpawn[spawnNumber].transform.position; //спавним кота в позиции
			// Increment comes before the wrap check, so index 19 goes back to 0.
			checkAmountCat += 1; //+1 кот к кол-ву спавна котов
						checkAmoun (); //запуск проверки кол-ва котов
				} else {
						checkAmountCat += 1;
						checkAmoun ();
				}
	}

	/// <summary>
	/// VIPs cycle through a pool of 7 the same way.
	/// </summary>
	void SpawnCipa()
	{
		if (Cipa[checkAmountCipa].gameObject.activeInHierarchy == false) {
			Cipa[checkAmountCipa].gameObject.SetActive (true);
			int spawnNumber2 = Random.Range(0,80);
			Cipa[checkAmountCipa].transform.position = positionSpawn[spawnNumber2].transform.position;
			checkAmountCipa += 1;
			cipaCheckAmoun();
		}else
		{
			checkAmountCipa += 1;
			cipaCheckAmoun();
		}
	}
	void cipaCheckAmoun(){
		if(checkAmountCipa >= 7)
		{
			checkAmountCipa = 0;
			// On wrap the VIP interval is reset to the current reserve.
			cipaTimeSpawnAmount = reservCipaTime;
		}	
	}



	/// <summary>
	/// After 20 cats the index wraps, mega spawn ends and the cat interval is restored from the
	/// reserve.
	/// </summary>
	void checkAmoun(){ //проверка кол-ва котов
		if(checkAmountCat >= 20) //если кол-во котов больше 20 
		{
			checkAmountCat = 0; //обнуление
			if(activeMegaSpawn == true){ 
				catTimeSpawnAmount = reservCatTime;
			}activeMegaSpawn = false;
		}
	}


	/// <summary>
	/// A left click while counter is true counts as a miss; a frame without one sets counter back
	/// to true, so clearing it suppresses at most one click.
	/// </summary>
	void Counter(){ //счетчик напдупор
		if(Input.GetMouseButtonDown(0) && counter == true){ //если нажатие и счетчик все равно тру
			missPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition); //ищем место нажатия
			missCounter += 1; //+1 к счетчику миссов
			MissCounter.transform.position = new Vector2(missPoint.x, missPoint.y); //позиция счетчика
			MissCounter.transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0)); //поворот счетчика
					MissCounter.GetComponent<Animation>().Play();//включение анимации
		}
		else{ 
			counter = true; //при старте счетчик и на котика не сработал
			}
	}

	public void LoadAnimationTIme(){ //сохранение спирали анимации
		// Copies this object's "New Animation" normalized time to the current background's spiral
		// so it continues without a jump.
		Background[BGrandom].GetComponent <FoneMusic> ().spiral.animation["New Animation"].normalizedTime = animation["New Animation"].normalizedTime; //обновить фон спирали
	
	}
	
	/// <summary>
	/// Best values only ever rise; missing keys read as 0, so the first positive result is always
	/// stored.
	/// </summary>
	public void SaveParametrGame(){ //сохранение параметров игры (игра/магаз)


		PlayerPrefs.SetInt("TimeGame", timeGameSeconds); //сохраняем игровое время
		PlayerPrefs.SetInt ("MissGame", missCounter); //сохраняем миссы
		PlayerPrefs.SetInt ("ScoreGame", _Score.scoreGame); //сохраняем игровой счет
		PlayerPrefs.SetInt ("ScoreBank", _Score.scoreS); //сохраняем общий счет
		
		if (_Score.scoreGame > PlayerPrefs.GetInt ("BestScoreGame")) { //если счет игровой больше сохранения игрового счета
			PlayerPrefs.SetInt ("BestScoreGame", _Score.scoreGame); //назначить игровой счет
		}
		
		if (missCounter > PlayerPrefs.GetInt("MissBestGame")) { //если миссы больше сохр. лучших миссов
			PlayerPrefs.SetInt ("MissBestGame", missCounter); //изменить лучшие миссы
		}
		
		if (timeGameSeconds > PlayerPrefs.GetInt("BestTimeGame")) { //если время игры длинее сохр. времени игры
			PlayerPrefs.SetInt ("BestTimeGame", timeGameSeconds); //переназначить сохр. игры
		}

		PlayerPrefs.Save(); //сохраняем
	}

}

/*
 * Central singleton that moves the game from ready to running to failed, and owns the live player,
 * the score, coin and high-score values, and the data saved in PlayerPrefs. Awake sets Instance,
 * then Initialize loads saved data and InitGame spawns the selected character and shows the menu.
 * Any key press while ready calls StartGame, and PlayerCtrl calls GameOver when health or power
 * runs out. The static Score, Coin and HighScore properties all go through Instance, so they need
 * Awake to have run first.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GameManager : MonoBehaviour {
	
	public static GameManager Instance;
	
	public GameState mGameState;
	public GameStyle mGameStyle;
	
	//GUI Panel
	public PlayerCtrl mPlayer;
	public GameObject mBlackFade;
	
	public MenuPanel menuPanel;
	public GamePanel gamePanel;
	public EndPanel endPanel;
	public PausePanel pausePanel;
	public CharacterPanel characterPanel;
	public PrizePanel prizePanel;
	public GiftPanel giftPanel;
	public SettingPanel settingPanel;
	public EveryPlayPanel everyPlayPanel;
	
	public GameObject menuMusic;
	public GameObject alertSound;
	
	public UILabel coinLabel;

	[HideInInspector]
	public bool debug = false;
	
	public static string mCurrentCharId = "001";
	public static int mGachaGold = 100;
	
	public static int HighScore {
		get {
			return Instance.highScore;
		}
		
		set {
			Instance.highScore = value;
		}
		
	}
	
	/// <summary>
	/// The setter also refreshes the game panel label, so setting Score to 0 in StartGame clears
	/// the display too.
	/// </summary>
	public static int Score{
		get {
			return Instance.score;
		}
		
		set {
			Instance.score = value;
			Instance.gamePanel.UpdateScoreLable(value);
		}

	}
	
	public static int Coin{
		get {
			return Instance.coin;
		}
		
		set {
			// The scale tween on the label's parent restarts only when the value actually changes.
			// The label then shows the new total followed by "@".
			if(Instance.coin!=value){
				Instance.coinLabel.gameObject.transform.parent.GetComponent<TweenScale>().Reset();
				Instance.coinLabel.gameObject.transform.parent.GetComponent<TweenScale>().enabled = true;
			}
			
			Instance.coin = value;
			Instance.coinLabel.text = Coin + "@";
		}
			
	}

	/// <summary>
	/// Instance is assigned first because Initialize reaches LoadData, and LoadData sets Coin,
	/// which dereferences Instance.
	/// </summary>
	void Awake() {
		Instance = this;
		Application.targetFrameRate = 60;
		QualitySettings.vSyncCount = 0;
		SDKManager.Instance.InitSDK();
		
		if (GameObject.Find("BlackFade") == null) {
			GameObject fade = (GameObject)Instantiate(mBlackFade);
			fade.name = "BlackFade";
		}
		
		Initialize();
	}
	
	private void Initialize() {
		
		Projectiles.Initialize();
		Effects.Initialize();
		Civilians.Initialize();
		
		// Random.Range(0, 2) on ints returns 0 or 1, so a new style is rolled half the time. That
		// roll picks from styles 0 to 2; otherwise the style set in the inspector is kept.
		if(UnityEngine.Random.Range(0, 2)<1){
			mGameStyle = (GameStyle)UnityEngine.Random.Range(0, 3); 
		}
		
		// LoadData must come before InitGame, because InitPlayer looks up the prefab for
		// mCurrentCharId in characterPrefabs.
		LoadData();
		
		InitGame();
		
		menuMusic.SetActive(true);
	}
	
	private void InitGame() {
		mGameState = GameState.GameReady;
		
		InitPlayer();
		
		menuPanel.Show();
		
		if (GameObject.Find("BlackFade") != null) {
			GameObject.Find("BlackFade").GetComponent<BlackFade>().Fade();
		}
	}

	public void InitPlayer() {
		if (mPlayer != null) {
			mPlayer.ClearChainBall();
			Destroy(mPlayer.gameObject);
		}
		// mCurrentCharId must be a key loaded from mPlayerPrefs, because the Dictionary indexer
		// throws KeyNotFoundException for a missing key.
		mPlayer = (PlayerCtrl)Instantiate(characterPrefabs[mCurrentCharId]);
		mPlayer.transform.parent = this.transform;
		mPlayer.transform.position = new Vector3(0f, 0f, 0f);
	}
	
	void Update() {
		
		// Input is ignored while the pointer is over an NGUI widget or the character panel is
		// open, so taps on the UI do not start a run.
		if(UICamera.hoveredObject!=null || Instance.characterPanel.gameObject.activeSelf){
			return;
		}

		if (Input.anyKeyDown) {
			if (mGameState == GameState.GameReady) {
				StartGame();
			}
		}
	}
	
	public PlayerCtrl GetPlayerCtrl() {
		return mPlayer;
	}
	
	//monster
	private float monsterRadius = 10f;
	/// <summary>
	/// Spawns the monster on a circle of radius monsterRadius (10) around the player, facing the
	/// player.
	/// </summary>
	public void SetMonster(GameObject mon) {
		Vector2 dir = UnityEngine.Random.insideUnitCircle.normalized * monsterRadius;
		Vector3 pos = mPlayer.transform.position + new Vector3(dir.x, 0, dir.y);
		GameObject obj = Instantiate(mon, pos, Quaternion.identity) as GameObject;
		obj.transform.LookAt(mPlayer.transform);
	}
	
	public void AddScore(int v) {
		Score += v;
	}
	
	public void UpdateCoin(int v) {
		Coin += v;
		// The coin total is written to disk on every change, not only in SaveData.
		PlayerPrefs.SetInt("Coin", Coin);
		PlayerPrefs.Save();
	}
	
	public void StartGame() {
		mGameState = GameState.GameRun;
		menuPanel.Hide();
		gamePanel.Show();
		Score = 0;
		CamRoot.Instance.ZoomOut();
		menuMusic.SetActive(false);
		
		MusicManager.mInstance.PlayMusic();
	}
	
	public void GameReset() {
		Application.LoadLevel(0);
	}
	
	public void GameOver() {
		
		CamShake.cs.Shake(0.8f);
		mGameState = GameState.GameFail;
		gamePanel.Hide();
		endPanel.Show();
		CamRoot.Instance.ZoomIn();
		
		MusicManager.mInstance.OffMusic();
		alertSound.SetActive(false);
		
		// GameTimes is static, so it keeps counting across the level reload in GameReset. An
		// interstitial is shown on game overs 3, 6, 9 and so on.
		GameTimes++;
		if(GameTimes%3==0){
			SDKManager.Instance.ShowInterstitial();
		}
   	}
	
	public static bool SoundOff = false;
	public static bool BatterySave = false;
	
	/// <summary>
	/// The inspector list supplies a default for each id. Saved entries then override those
	/// defaults, and ids found only in the save are added. A duplicate id in mPlayerPrefabs makes
	/// Dictionary.Add and Hashtable.Add throw ArgumentException.
	/// </summary>
	public void LoadData() {
		
		characterData.Clear();
		characterPrefabs.Clear();
		foreach (PlayerData pd in mPlayerPrefabs) {
			characterPrefabs.Add(pd.id, pd.prefab);
			characterData.Add(pd.id, pd.unlocked);
		}
		
		//100,true;103,true;104,false
		string chars = PlayerPrefs.GetString("Characters");
		if (!chars.Equals(string.Empty)) {
			string[] charDatas = chars.Split(';');
			foreach (string charData in charDatas) {
				// For example, "001,True;002,False" splits on ';' into two entries, and each entry
				// splits on ',' into an id and a flag. Values taken from the save stay strings,
				// while the defaults are bools.
				string[] tmp = charData.Split(',');
				characterData[tmp[0]] = tmp[1];
			}
		}
		
		mCurrentCharId = PlayerPrefs.GetString("CurrentCharId", "001");
		
		Coin = PlayerPrefs.GetInt("Coin", 0);
		HighScore = PlayerPrefs.GetInt("HighScore", 0);
	
		// Any stored value greater than 0 turns the setting on.
		SoundOff = PlayerPrefs.GetInt("SoundOff", 0)>0?true:false;
		BatterySave = PlayerPrefs.GetInt("BatterySave", 0)>0?true:false;
		
		// Writing back at once means a first launch saves a Characters string built from the
		// defaults.
		SaveData();
	}
	
	public void SaveData() {
		PlayerPrefs.SetString("CurrentCharId", mCurrentCharId);
		PlayerPrefs.SetInt("Coin", Coin);
		
		string chars = string.Empty;
		foreach (DictionaryEntry dic in characterData) {
			// Each entry becomes "id,value;" and the trailing ';' is removed below. Entry order
			// follows Hashtable enumeration and is not guaranteed.
			chars += dic.Key.ToString() + "," + dic.Value.ToString() + ";";
		}
		
		chars = chars.Substring(0, chars.Length - 1);
		PlayerPrefs.SetString("Characters", chars);
		PlayerPrefs.Save();
	}
	
	// ----------------玩家角色相关---------
	[HideInInspector]
	public System.Collections.Hashtable characterData = new System.Collections.Hashtable();
	private Dictionary<string, PlayerCtrl> characterPrefabs = new Dictionary<string, PlayerCtrl>();
	
	public void UnLockCharacterById(string id) {
		if (characterData != null) {
			// This stores the string "True", which matches the ToString comparisons in
			// IsUnLockById and GetUnlockCharacterNum.
			characterData[id] = "True";
		}
		SaveData();
	}
	
	public bool IsUnLockById(string id) {
		// ToString() lets the check work on both kinds of value: a bool default of true also
		// prints as "True".
		if (characterData != null && characterData[id].ToString().Equals("True")) {
			return true;
		}
		return false;
	}

	public int GetUnlockCharacterNum() {
		int result = 0;
		foreach (DictionaryEntry dic in characterData) {
			if (dic.Value.ToString().Equals("True")) {
				result++;
			}
		}
		
		return result;
	}
	
	[Serializable]
	public class PlayerData {
		public string id = "001";
		public PlayerCtrl prefab;
		public bool unlocked = false;
		public string price = string.Empty;
	}

	public List<PlayerData> mPlayerPrefabs;
	
	private int highScore = 0;
	private int score = 0;
	private int coin = 0;
	
	public static int GameTimes = 0;
	
	/// <summary>
	/// "NULLDATE" means the stored date has not been read yet, while an empty string means no spin
	/// has been recorded.
	/// </summary>
	private string lastFreeSpinDate = "NULLDATE";
	/// <summary>
	/// The wait grows with TotalSpinsCount: 1 or fewer gives 3 minutes, then 6, 30, 60 and 180, and
	/// 6 or more gives 360. The result is that wait minus the time since the last spin. For
	/// example, with a count of 3 and a last spin 10 minutes ago, the result is 30 − 10 = 20
	/// minutes. Once the wait has passed, the result is zero or negative.
	/// </summary>
	public TimeSpan GetTimeToNextSpin(){
		String timesCount = PlayerPrefs.GetString("TotalSpinsCount", "0");
		if (lastFreeSpinDate=="NULLDATE") {
			lastFreeSpinDate = PlayerPrefs.GetString("LastFreeSpinDate", string.Empty);
		}
		if (lastFreeSpinDate==string.Empty) {
			int count = int.Parse(timesCount);
			// With no stored date and at most one spin, the spin is free at once. Otherwise the
			// clock starts now, the count goes up, and the result is 359 minutes.
			if (count<=1) {
				return TimeSpan.FromMinutes(0);
			}else {
				SetLastFreeSpinDateAsNow();
				return TimeSpan.FromMinutes(360-1);
			}
		}
		DateTime parsed;
		try {
			// The date is stored as a file-time tick count in decimal. If the string is not
			// numeric, the clock restarts instead of failing.
			parsed=DateTime.FromFileTimeUtc(Convert.ToInt64(lastFreeSpinDate));
		}
		catch (FormatException) {
			SetLastFreeSpinDateAsNow();
			return TimeSpan.FromMinutes(360-1);
		}
		DateTime now = getNowTime();
		TimeSpan timeSpan = now.Subtract(parsed);
		timeSpan=ClampTimeSpan(timeSpan);
		int times= int.Parse(timesCount);
		if(times<=1) {
			return TimeSpan.FromMinutes(3)-timeSpan;
		}else if(times==2) {
			return TimeSpan.FromMinutes(6)-timeSpan;
		}else if(times==3){
			return TimeSpan.FromMinutes(30)-timeSpan;
		}else if(times==4){
			return TimeSpan.FromMinutes(60)-timeSpan;
		}else if(times==5){
			return TimeSpan.FromMinutes(180)-timeSpan;
		}else{
			return TimeSpan.FromMinutes(360)-timeSpan;
		}
	}

	private TimeSpan ClampTimeSpan(TimeSpan t)
	{
		// An elapsed time below −1 second means the stored time is in the future. It is reset to
		// now and the elapsed time counts as zero, so the full wait starts again.
		if (t.TotalSeconds < -1)
		{
			DateTime now=getNowTime();
			string newValue=now.ToFileTimeUtc().ToString();
			PlayerPrefs.SetString("LastFreeSpinDate", newValue);
			PlayerPrefs.Save();
			lastFreeSpinDate=newValue;
			return TimeSpan.FromMinutes(0);
		}
		else
		{
			return t;
		}
	}
	
	public void SetLastFreeSpinDateAsNow(){
		int times = int.Parse(PlayerPrefs.GetString("TotalSpinsCount", "0"));
		// The count is kept as a string in PlayerPrefs, so it is parsed, incremented and written
		// back as text.
		times = ++times;
		PlayerPrefs.SetString("TotalSpinsCount", times+string.Empty);
		DateTime now = getNowTime();
		string value = now.ToFileTimeUtc().ToString();
		PlayerPrefs.SetString("LastFreeSpinDate", value);
		PlayerPrefs.Save();
		lastFreeSpinDate = value;
	}
	
	public DateTime getNowTime(){
		try
		{
			// UnbiasedTime's value is used when it is available, converted to UTC. If it throws
			// for any reason, the system UTC time is used instead.
			DateTime dateTime = UnbiasedTime.Instance.Now();
			return dateTime.ToUniversalTime();
		}
		catch
		{
			return DateTime.UtcNow;
		}
	}
}

/*
 * Drives the game scene the way the host's start does and checks the result. Play.Boot builds the
 * scene, running any action passed to it first so that saved PlayerPrefs values are read during
 * the boot. Play.Do feeds text commands such as press, frames, click and scene, and Play.Logs
 * captures the output written during an action. GameManager.Coin, PlayerPrefs, the SdkBridge
 * delegates and the singletons are static and shared between steps, so a test that swaps a
 * delegate puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of JOBS.md, through scene 0 as the start builds it.
/// </summary>
public class JobTests {
	[Fact]
	public void Boot_SetsUpSdksFadeSavedDataCarAndMenu() {
		GameObject fade = null;
		GameManager gm = null;
		string log = Play.Logs(() => {
			Play.Boot();
			fade = GameObject.Find("BlackFade");
			gm = Play.Boot(() => { PlayerPrefs.SetInt("Coin", 5); PlayerPrefs.SetString("CurrentCharId", "002"); });
		});
		// Every start-up call must appear somewhere in the captured log.
		foreach (string call in new[] { "GameCenter authenticate", "iCloud init", "Umeng start YOUR_UMENG_APP_KEY", "Ads initialised", "Interstitial initialised", "IAP init" }) {
			Assert.Contains(call, log);
		}
		Assert.Contains("smashytown.car001,", log);
		Assert.Contains("smashytown.car012:", log);
		Assert.Same(fade, GameObject.Find("BlackFade"));
		Assert.Single(Play.All("BlackFade"), g => !g.destroyed);
		Assert.Equal(5, GameManager.Coin);
		Assert.Equal("Car002", gm.mPlayer.gameObject.name);
		Assert.True(gm.menuPanel.gameObject.activeSelf);
		Assert.True(gm.menuMusic.activeSelf);
	}

	[Fact]
	public void AnyKey_StartsARunUnlessHoveringOrChoosingACharacter() {
		GameManager gm = Play.Boot();
		UICamera.hoveredObject = gm.menuPanel.gameObject;
		Play.Do("press");
		UICamera.hoveredObject = null;
		gm.characterPanel.gameObject.SetActive(true);
		Play.Do("press");
		Assert.Equal(GameState.GameReady, gm.mGameState);

		gm.characterPanel.gameObject.SetActive(false);
		Play.Do("press");
		// After 60 frames the run has begun. At 1/60 s per frame, the camera closes about 87% of
		// the 6-unit gap from 10 to 16, reaching a distance near 15.2, well past the asserted 12.
		Play.Do("frames 60");
		Assert.Equal(GameState.GameRun, gm.mGameState);
		Assert.True(gm.gamePanel.gameObject.activeSelf);
		Assert.False(gm.menuPanel.gameObject.activeSelf);
		Assert.Equal("0", gm.gamePanel.scoreLabel.text);
		Assert.False(gm.menuMusic.activeSelf);
		Assert.True(CamRoot.Instance.mCamera.localPosition.z < -12f);
		Assert.True(MusicManager.mInstance.GetComponent<AudioSource>().volume > 0.1f);
	}

	[Fact]
	public void Car_TurnsClimbsToRunSpeedShowsDamageAndFalls() {
		GameManager gm = Play.Boot();
		PlayerCtrl car = Play.Car;
		Play.Do("frames 60 a");
		Assert.Equal(-90, Play.Heading(car.transform), 0);
		Play.Do("frames 60 right");
		car.TurnRight(true);
		Play.Do("frames 60");
		car.TurnRight(false);
		Assert.Equal(90, Play.Heading(car.transform), 0);

		Play.Do("press");
		// From 5, speed must reach about 10 within 60 frames and reach runSpeed after 90 more.
		car.speed = 5f;
		Play.Do("frames 60");
		Assert.Equal(10f, car.speed, 1);
		Play.Do("frames 90");
		Assert.Equal(car.runSpeed, car.speed);

		// A health of 10 turns the broken effect on, and full health turns it off again.
		car.health = 10f;
		Play.Do("frames 1");
		Assert.True(car.mBrokenEffect.activeSelf);
		car.health = car.healthMax;
		Play.Do("frames 1");
		Assert.False(car.mBrokenEffect.activeSelf);

		// Dropping the car to y = -6 must destroy both the player and every chain ball.
		car.transform.position = new Vector3(0f, -6f, 0f);
		Play.Do("frames 1");
		Assert.True(gm.mPlayer == null);
		Assert.DoesNotContain(Play.All("ChainBall"), g => !g.destroyed);
	}

	[Fact]
	public void Ground_StreamsStyledTilesWithPickupsAndDropsOldOnes() {
		GameManager gm = Play.Boot();
		Play.Do("press");
		Play.Do("frames 120");
		PlaneCtrl[] ahead = Engine.objects.Select(g => g.GetComponent<PlaneCtrl>()).Where(p => p != null && p.transform.position.z == 60f).ToArray();
		Assert.Equal(new[] { -30f, 0f, 30f }, ahead.Select(p => p.transform.position.x).OrderBy(x => x));
		string material = new[] { "desert", "grass", "dark" }[(int)gm.mGameStyle];
		Assert.All(ahead, p => Assert.Equal(material, p.meshRenderer.material.name));
		Assert.All(ahead, p => Assert.Contains(p.transform.children, c => c.gameObject.name.StartsWith("Building")));
		Assert.Contains(ahead, p => p.transform.children.Any(c => c.gameObject.name.EndsWith("Pickup")));
		Assert.DoesNotContain(Engine.objects, g => g.name.EndsWith("Pickup") && g.transform.position.z < 30f);

		// After 240 more frames, no tile may remain below z = 45.
		Play.Do("frames 240");
		Assert.DoesNotContain(Engine.objects, g => g.GetComponent<PlaneCtrl>() != null && g.transform.position.z < 45f);
	}

	[Fact]
	public void Pickups_CountOnlyInARun() {
		GameManager gm = Play.Boot();
		List<GameObject> mines = PlaneManager.pm.mPlanes[0].GetComponent<PlaneCtrl>().mMineItem;
		PlayerCtrl car = Play.Car;
		car.health = 50f;
		car.power = 50f;
		Play.Spawn(mines[1], car.transform.position);
		Play.Spawn(mines[2], car.transform.position);
		Play.Do("frames 1");
		Assert.Equal(50f, car.health);
		Assert.Equal(50f, car.power);

		Play.Do("press");
		TweenScale pulse = gm.coinLabel.transform.parent.GetComponent<TweenScale>();
		Play.Do("frames 30");
		// Assigning the coin count its own value must leave the pulse off, so an unchanged count
		// does not start it.
		GameManager.Coin = GameManager.Coin;
		Assert.False(pulse.enabled);
		// From 97 and 99.5, the health and power pickups must clamp at their maximums rather than
		// overshoot. The single coin must be saved to PlayerPrefs and shown as "1@".
		car.health = 97f;
		car.power = 99.5f;
		string log = Play.Logs(() => {
			foreach (GameObject mine in mines) {
				Play.Spawn(mine, car.transform.position);
			}
			Play.Do("frames 1");
		});
		Assert.Equal(1, GameManager.Coin);
		Assert.Equal(1, PlayerPrefs.GetInt("Coin", 0));
		Assert.True(pulse.enabled);
		Assert.Equal("1@", gm.coinLabel.text);
		Assert.Equal(car.healthMax, car.health);
		Assert.Equal(car.powerMax, car.power);
		Assert.Contains("PlayOneShot pickUpCoin", log);
		Assert.Contains("PlayOneShot pickUpHealth", log);
		Assert.Contains("PlayOneShot pickUpPower", log);
	}

	[Fact]
	public void Power_DrainsInARunToGameOver() {
		GameManager gm = Play.Boot();
		PlayerCtrl car = Play.Car;
		Play.Do("frames 100");
		Assert.Equal(car.powerMax, car.power);
		Play.Do("press");
		// With speed at zero, 480 frames of a run must drain about 10 power. At 1/60 s per frame,
		// that is about 1.25 per second over 8 seconds.
		car.speed = car.runSpeed = 0f;
		Play.Do("frames 480");
		Assert.InRange(car.power, 89f, 91f);
		Assert.Equal(car.power / car.powerMax, gm.gamePanel.powerBar.value);

		// With 1 power left, 60 frames must end the run and show the end panel.
		car.power = 1f;
		Play.Do("frames 60");
		Assert.Equal(GameState.GameFail, gm.mGameState);
		Assert.True(gm.endPanel.gameObject.activeSelf);
	}

	[Fact]
	public void Collisions_LightIsSmashedHeavyKillsRiverDrowns() {
		GameManager gm = Play.Boot();
		PlayerCtrl car = Play.Car;
		GameObject civilian = new GameObject("Civilian");
		civilian.tag = "Civilian";
		civilian.AddComponent<Destructible>();
		civilian.AddComponent<Collider>();
		civilian.transform.position = car.transform.position;
		Play.Do("frames 1");
		Assert.Equal(car.healthMax, car.health);

		Play.Do("press");
		// During a run, the same civilian must be destroyed, play enemyDie and cost the car 10
		// health.
		civilian = Play.Spawn(civilian, car.transform.position);
		string log = Play.Logs(() => Play.Do("frames 1"));
		Assert.Contains("PlayOneShot enemyDie", log);
		Assert.True(civilian == null);
		Assert.Equal(car.healthMax - 10f, car.health);

		// A monster with destructionWeight 5 must kill the car within 10 frames.
		GameObject heavy = Play.Spawn(Scenes.monster, car.transform.position);
		heavy.GetComponent<Monster>().destructionWeight = 5f;
		log = Play.Logs(() => Play.Do("frames 10"));
		Assert.Contains("PlayOneShot playerDie", log);
		Assert.Equal(GameState.GameFail, gm.mGameState);

		Play.Boot();
		Play.Do("press");
		// The river tile is placed 10 units to the left of the car, so its River child lands on
		// the car. This must spawn ExplosionWater, end the run and remove the River child.
		GameObject river = Play.Spawn(PlaneManager.pm.mPlanes[1], Play.Car.transform.position - new Vector3(10f, 0f, 0f));
		Play.Do("frames 10");
		Assert.NotNull(GameObject.Find("ExplosionWater"));
		Assert.True(Play.Car.health <= 0f);
		Assert.Equal(GameState.GameFail, GameManager.Instance.mGameState);
		Assert.DoesNotContain(river.transform.children, c => c.gameObject.name == "River");
	}

	[Fact]
	public void Monster_ComesFacingTheCarHurtsAndGivesScoreBloodAndPower() {
		GameManager gm = Play.Boot();
		Play.Do("press");
		PlayerCtrl car = Play.Car;
		car.speed = car.runSpeed = 0f;
		car.power = 50f;
		Play.Do("monster");
		GameObject monster = Play.All("Monster").Last();
		Vector3 toCar = car.transform.position - monster.transform.position;
		Assert.Equal(10f, toCar.magnitude, 3);
		Assert.Equal(0f, (monster.transform.forward - toCar.normalized).magnitude, 3);

		// The monster must be gone within 60 frames, leave Blood, add 1 score, take 20 more health
		// (max minus 30 in all, counting the earlier 10) and raise power from 50 to between 53 and
		// 55.
		Play.Do("frames 60");
		Assert.True(monster == null);
		Assert.NotNull(GameObject.Find("Blood"));
		Assert.Equal(1, GameManager.Score);
		Assert.Equal(car.healthMax - 10f - 20f, car.health);
		Assert.InRange(car.power, 53f, 55f);
	}

	[Fact]
	public void GameOver_ShowsScoreAndBestAndShakesZoomsAndSilences() {
		GameManager gm = Play.Boot();
		Play.Do("press");
		Play.Do("frames 120");
		GameManager.Score = 3;
		AudioSource music = MusicManager.mInstance.GetComponent<AudioSource>();
		float volume = music.volume, distance = -CamRoot.Instance.mCamera.localPosition.z;
		gm.GameOver();
		Play.Do("frames 1");
		Transform cam = CamRoot.Instance.mCamera;
		Assert.NotEqual(0.0, Play.Heading(cam) + cam.forward.y);
		Assert.Equal("3", gm.endPanel.scoreLabel.text);
		Assert.Equal("3", gm.endPanel.bestLabel.text);
		Assert.Equal(3, PlayerPrefs.GetInt("HighScore", 0));
		Assert.False(gm.alertSound.activeSelf);
		Assert.False(gm.gamePanel.gameObject.activeSelf);

		// Sixty frames later, the camera's rotation must be back to identity, the camera nearer,
		// and the music quieter.
		Play.Do("frames 60");
		Assert.Equal(Quaternion.identity, cam.localRotation);
		Assert.True(-cam.localPosition.z < distance);
		Assert.True(music.volume < volume);
	}

	[Fact]
	public void Best_AndCoinsSurviveARestartOfTheProgram() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		string Run(string input) {
			ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" --seed 3") {
				WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true
			};
			using Process host = Process.Start(start);
			host.StandardInput.Write(input);
			// Closing standard input ends the command stream, so the process can finish and
			// ReadToEnd returns.
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return output;
		}
		// Only the last "frame " line of the first run is kept. Its fields are split on " | ", and
		// field 4 holds the coin count.
		string first = Run("press\nmonster\nframes 9000\n").Split('\n').Last(l => l.StartsWith("frame "));
		Assert.Contains("GameFail | score 1 | best 1", first);
		string coins = first.Split(" | ")[4];
		Assert.NotEqual("coins 0", coins);
		// A second run that only quits must print the same best and coins, so both survive between
		// processes.
		Assert.Contains("| best 1 | " + coins + " |", Run("quit\n"));
	}

	[Fact]
	public void Restart_ReloadsTheSceneKeepingFadeSdkComboAndUmeng() {
		GameManager gm = Play.Boot();
		Play.Do("frames 1");
		GameObject[] kept = { GameObject.Find("BlackFade"), GameObject.Find("SDKCombo"), Play.All("UmengManager").Last() };
		Play.Do("press");
		gm.GameOver();
		Play.Do("click Restart");
		Assert.True(gm == null);
		Assert.Equal(GameState.GameReady, GameManager.Instance.mGameState);
		Assert.True(GameManager.Instance.menuPanel.gameObject.activeSelf);
		Assert.All(kept, g => Assert.True(g != null));
		Assert.Same(GameManager.Instance.gameObject, SDKManager.Instance.gameObject);
	}

	[Fact]
	public void Characters_SaveUnlockCountAndDisplay() {
		// Characters are saved as id,unlocked pairs separated by semicolons. After unlocking 002,
		// rebooting from the saved string must show both characters unlocked.
		GameManager gm = Play.Boot(() => PlayerPrefs.SetString("Characters", "001,True;002,False"));
		Assert.True(gm.IsUnLockById("001"));
		Assert.False(gm.IsUnLockById("002"));
		Assert.Equal(1, gm.GetUnlockCharacterNum());
		gm.UnLockCharacterById("002");
		string saved = PlayerPrefs.GetString("Characters");
		gm = Play.Boot(() => PlayerPrefs.SetString("Characters", saved));
		Assert.True(gm.IsUnLockById("002"));
		Assert.Equal(2, gm.GetUnlockCharacterNum());

		gm.characterPanel.gameObject.SetActive(true);
		Character c = gm.characterPanel.gameObject.GetComponentsInChildren<Character>(false)[0];
		Assert.Equal("Legacy Shaders/Diffuse", c.charMesh.material.shader.name);
		// An unlocked character turns 1 degree on its first frame. After SpeedUp, one more frame
		// brings it to 10.95, a step of 9.95.
		Play.Do("frames 1");
		Assert.Equal(1.0, Play.Heading(c.transform), 3);
		c.SpeedUp();
		Play.Do("frames 1");
		Assert.Equal(10.95, Play.Heading(c.transform), 3);
		// Once locked, the character takes the Black shader and stops turning, holding at 10.95.
		c.isLock = true;
		c.UpdateCharacter();
		Play.Do("frames 1");
		Assert.Same(c.shaderBlack, c.charMesh.material.shader);
		Assert.Equal(10.95, Play.Heading(c.transform), 3);
	}

	[Fact]
	public void SpinClock_WaitsByTierAndResetsAFutureStamp() {
		// TotalSpinsCount is stored as a string. At count 1 the wait must be zero; the next call
		// at count 2 must read 359 minutes and move the count to 3.
		GameManager gm = Play.Boot(() => PlayerPrefs.SetString("TotalSpinsCount", "1"));
		Assert.Equal(TimeSpan.Zero, gm.GetTimeToNextSpin());
		PlayerPrefs.SetString("TotalSpinsCount", "2");
		Assert.Equal(359, gm.GetTimeToNextSpin().TotalMinutes);
		Assert.Equal("3", PlayerPrefs.GetString("TotalSpinsCount"));
		int[] tiers = { 3, 3, 6, 30, 60, 180, 360, 360 };
		// Each count from 0 to 7 must give a wait no more than 0.1 minute below its tier's
		// minutes.
		for (int spins = 0; spins < tiers.Length; spins++) {
			PlayerPrefs.SetString("TotalSpinsCount", spins.ToString());
			Assert.InRange(gm.GetTimeToNextSpin().TotalMinutes, tiers[spins] - 0.1, tiers[spins]);
		}

		// A stamp one hour in the future must give a 3-minute wait and be rewritten to a time no
		// later than now.
		gm = Play.Boot(() => PlayerPrefs.SetString("LastFreeSpinDate", DateTime.UtcNow.AddHours(1).ToFileTimeUtc().ToString()));
		Assert.Equal(3, gm.GetTimeToNextSpin().TotalMinutes);
		Assert.True(long.Parse(PlayerPrefs.GetString("LastFreeSpinDate")) <= DateTime.UtcNow.ToFileTimeUtc());

		// A stamp that does not parse must still give a valid wait of 359 minutes.
		gm = Play.Boot(() => PlayerPrefs.SetString("LastFreeSpinDate", "garbled"));
		Assert.Equal(359, gm.GetTimeToNextSpin().TotalMinutes);
	}

	[Fact]
	public void VideoReward_OnlyForAWatchedVideo() {
		GameManager gm = Play.Boot();
		Play.Do("press");
		gm.GameOver();
		Play.Do("click Video");
		Assert.Equal(gm.endPanel.videoRewardCoin, GameManager.Coin);

		Action<Action<int>> ads = SdkBridge.AD_PlayAd;
		try {
			foreach (int result in new[] { -1, 0 }) {
				SdkBridge.AD_PlayAd = done => done(result);
				Play.Do("click Video");
			}
		} finally {
			SdkBridge.AD_PlayAd = ads;
		}
		Assert.Equal(gm.endPanel.videoRewardCoin, GameManager.Coin);
	}

	[Fact]
	public void Purchases_UnlockOnlyWhenPaid() {
		GameManager gm = Play.Boot();
		SDKManager.Instance.Purchase("com.meltavik.smashytown.car002", true);
		Assert.False(gm.IsUnLockById("002"));
		IAPCombo.Instance.paid = true;
		SDKManager.Instance.Purchase("com.meltavik.smashytown.car002", true);
		SDKManager.Instance.Purchase("com.meltavik.smashytown.car003", false);
		Assert.True(gm.IsUnLockById("002"));
		Assert.True(gm.IsUnLockById("003"));

		gm = Play.Boot();
		// Restore on a fresh boot must keep 002 unlocked.
		Play.Do("click Restore");
		Assert.True(gm.IsUnLockById("002"));

		// The price is built from the currency symbol and the price, keyed by productId. The list
		// is cleared afterwards because the instance is shared.
		IAPCombo.Instance.productList.Add(new IAPProduct { productId = "car001", currencySymbol = "$", price = "0.99" });
		try {
			Assert.Equal("$0.99", SDKManager.Instance.GetAllProductPrice()["car001"]);
		} finally {
			IAPCombo.Instance.productList.Clear();
		}
	}

	[Fact]
	public void Leaderboards_AndAchievementsReachTheService() {
		Play.Boot();
		SDKManager sdk = SDKManager.Instance;
		string log = Play.Logs(() => {
			sdk.GameCenterConnect();
			Assert.False(sdk.GameServerIsConnected());
			sdk.ShowLeaderboards();
			sdk.SendLeaderboard("best", 42);
			sdk.ShowAchievements();
			sdk.UnlockAchievement("first");
		});
		foreach (string call in new[] { "GameCenter authenticate", "GameCenter leaderboard", "GameCenter score 42 best", "GameCenter achievements", "GameCenter achievement first 100" }) {
			Assert.Contains(call, log);
		}
	}

	[Fact]
	public void Analytics_EventsConfigDemoAndLifecycle() {
		Play.Boot();
		// Config lookups append APPBetaNum to the key, and a key with no value must return an
		// empty string.
		Assert.Equal(SDKCombo.UmengAppId, Umeng.Analytics.AppKey);
		Umeng.Analytics.OnlineConfig["coins_" + SDKCombo.APPBetaNum] = "7";
		Assert.Equal("7", SDKManager.Instance.GetUmengGameConfig("coins"));
		Assert.Equal(string.Empty, SDKManager.Instance.GetUmengGameConfig("lives"));
		string log = Play.Logs(() => {
			SDKManager.Instance.UmengGameEvent("start");
			SdkBridge.UM_EventWithInt("score", 5);
			SdkBridge.UM_EventBegin("level");
			SdkBridge.UM_EventEnd("level");
			Play.Do("frames 1");
			Play.Do("pause");
			Play.Do("resume");
			Engine.Broadcast("OnApplicationQuit", null);
			Play.Do("scene 1");
			Play.Do("gui 200 150");
			Play.Do("gui 200 350");
		});
		foreach (string call in new[] { "event start", "event score 5", "event begin level", "event end level", "resume YOUR_UMENG_APP_KEY", "pause", "kill process",
				"start app key App Store", "start level your level name", "finish level your level name" }) {
			Assert.Contains("Umeng " + call, log);
		}
		// The engine sends the unpaused message once at start, before any real pause.
		foreach (string state in new[] { "resume", "pause", "resume" }) {
			// After each state change, every line logged must belong to that state only.
			string said = Play.Logs(() => Play.Do(state));
			Assert.All(said.Split('\n', StringSplitOptions.RemoveEmptyEntries), l => Assert.StartsWith("Umeng " + state, l));
		}
	}

	[Fact]
	public void Recording_AnswersFromTheCallsMade() {
		Play.Boot();
		SDKManager sdk = SDKManager.Instance;
		Assert.True(sdk.EP_IsSupport() && sdk.EP_FaceCamIsSupport());
		sdk.EP_StartRecord();
		Assert.True(sdk.EP_IsRecording());
		SdkBridge.EP_PauseRecord();
		Assert.False(sdk.EP_IsRecording());
		SdkBridge.EP_ResumeRecording();
		Assert.True(sdk.EP_IsRecording());
		sdk.EP_StopRecord();
		Assert.False(sdk.EP_IsRecording());
		sdk.EP_OpenFaceCamera();
		Assert.True(sdk.EP_FaceCamIsSessionRunning());
		sdk.EP_CloseFaceCamera();
		Assert.False(sdk.EP_FaceCamIsSessionRunning());
		sdk.EP_FaceCamRequestRecordingPermission();
		Assert.True(sdk.EP_FaceCamIsRecordingPermissionGranted());
		string log = Play.Logs(() => {
			sdk.EP_ShowMainPage();
			sdk.EP_SetMetadata("score", 3);
			sdk.EP_ShowSharingModal();
		});
		Assert.Contains("Everyplay show /feed/game", log);
		Assert.Contains("Everyplay metadata score=3", log);
		Assert.Contains("Everyplay sharing modal", log);
	}

	[Fact]
	public void ShareToolsCloudAndRate() {
		Play.Boot();
		byte[] read = null;
		string log = Play.Logs(() => {
			SDKManager.Instance.DF_ShareWithPic("Smash", "url", string.Empty);
			SDKManager.Instance.DF_ShareWithPic("Smash", "url", "file://shot.png");
			SdkBridge.Tool_ShowDialog("Title", "text", "OK");
			SdkBridge.Tool_SetLocalNotifications("spin", "ready", TimeSpan.FromHours(1));
			SdkBridge.Tool_ClearLocalNotifications();
			SdkBridge.Tool_EmailNewSupportTicket("game", "help@example.com", "id");
			SdkBridge.iCloud_SetGameData("coins", "9");
			SdkBridge.iCloud_SetGameDataByte("save", new byte[] { 1, 2 });
			SdkBridge.iCloud_GetGameDataByte("save", b => read = b);
			Play.Do("click Rate");
		});
		Assert.Contains("picture file://" + Application.streamingAssetsPath + "/Icon-256.png", log);
		Assert.Contains("picture file://shot.png", log);
		foreach (string call in new[] { "Dialog Title: text [OK]", "Notification spin: ready in 01:00:00", "Notifications cleared", "Support mail game to help@example.com",
				"OpenURL https://play.google.com/store/apps/details?id=com.meltavik.smashytown" }) {
			Assert.Contains(call, log);
		}
		// Cloud values must read back exactly what was stored, both as text and as bytes.
		Assert.Equal("9", SdkBridge.iCloud_GetGameData("coins"));
		Assert.Equal(new byte[] { 1, 2 }, read);
	}

	[Fact]
	public void Button_SendsItsMessageToItsTargetOrItself() {
		GameManager gm = Play.Boot();
		string log = Play.Logs(() => Play.Do("click Leaderboard"));
		Assert.Contains("GameCenter leaderboard", log);
		Assert.Contains("PlayOneShot button", log);

		// With an empty message, nothing is sent, but the button sound still plays.
		GameObject.Find("Rate").GetComponent<ButtonOnClick>().message = string.Empty;
		log = Play.Logs(() => Play.Do("click Rate"));
		Assert.DoesNotContain("OpenURL", log);
		Assert.Contains("PlayOneShot button", log);

		// A button without a target must send its message to its own object, where EndPanel's
		// PlayAdsSuccess adds the reward.
		GameObject self = new GameObject("Self");
		self.AddComponent<EndPanel>();
		self.AddComponent<ButtonOnClick>().message = "PlayAdsSuccess";
		Play.Do("click Self");
		Assert.Equal(self.GetComponent<EndPanel>().videoRewardCoin, GameManager.Coin);
	}

	[Fact]
	public void Sound_PlaysEachTypesClipAndMusicFades() {
		Play.Boot();
		string log = Play.Logs(() => {
			foreach (GameSoundType type in Enum.GetValues<GameSoundType>()) {
				SoundManager.Instance.PlaySoundByType(type);
			}
		});
		Assert.Equal("pickUpCoin pickUpHealth pickUpPower enemyDie uiGachaResult uiGetWing uiOpenGift banner button playerDie uiButtonWrong scrollTap",
			log.Replace("PlayOneShot ", string.Empty).Trim().ReplaceLineEndings(" "));

		Play.Do("frames 1");
		AudioSource music = MusicManager.mInstance.GetComponent<AudioSource>();
		MusicManager.mInstance.PlayMusic();
		// After PlayMusic, the volume must reach between 0.2 and 0.45 within 60 frames. OffMusic
		// must fade it below half of that, but not yet to 0.01.
		Play.Do("frames 60");
		float loud = music.volume;
		Assert.InRange(loud, 0.2f, 0.45f);
		MusicManager.mInstance.OffMusic();
		Play.Do("frames 60");
		Assert.InRange(music.volume, 0.01f, loud / 2f);
	}

	[Fact]
	public void Projectiles_AreCreatedUnderOneParentAndReset() {
		Play.Boot();
		GameObject shot = Engine.Prefab(new GameObject("Shot"));
		Resources.Register("Shots/Shot", shot);
		GameObject byPath = Projectiles.Create("Shots/Shot", new Vector3(1f, 0f, 0f));
		GameObject byObject = Projectiles.Create(shot, new Vector3(2f, 0f, 0f));
		Assert.Same(Projectiles.parentObject.transform, byPath.transform.parent);
		Assert.Same(Projectiles.parentObject.transform, byObject.transform.parent);
		Assert.Equal(2f, byObject.transform.position.x);

		// Reset must destroy both within one frame while keeping the parent itself.
		Projectiles.Reset();
		Play.Do("frames 1");
		Assert.True(byPath == null && byObject == null);
		Assert.True(Projectiles.parentObject != null);
	}

	[Fact]
	public void Fade_ShowsWhileLoadingThenFadesOutAndHides() {
		Play.Boot();
		BlackFade fade = GameObject.Find("BlackFade").GetComponent<BlackFade>();
		Play.Do("scene 0");
		Assert.True(fade.spiteBg.gameObject.activeSelf);
		Play.Do("frames 2");
		Assert.InRange(fade.spiteBg.color.a, 0.5f, 0.99f);
		Play.Do("frames 30");
		Assert.False(fade.spiteBg.gameObject.activeSelf);
	}
}

/*
 * Each test boots the game through Play, drives it and checks the log text it writes.
 * Interstitials skip the first two game overs and show on the third, never show for the VIP flag,
 * and are partly swapped for videos when the online config is on.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and error paths the jobs rest on.
/// </summary>
public class RuleTests {
	[Fact]
	public void Interstitial_EveryThirdGameNotForVipAndSometimesAVideoWhenConfigSaysOn() {
		GameManager gm = Play.Boot();
		Play.Do("press");
		string log = Play.Logs(() => { gm.GameOver(); gm.GameOver(); });
		Assert.DoesNotContain("Interstitial shown", log);
		log = Play.Logs(() => gm.GameOver());
		Assert.Contains("Interstitial shown", log);

		PlayerPrefs.SetInt("meltavik_vip", 1);
		// With the VIP flag at 1, showing an interstitial logs nothing at all. The flag is reset
		// to 0 so the later steps still see ads.
		Assert.Equal(string.Empty, Play.Logs(() => SDKManager.Instance.ShowInterstitial()));
		PlayerPrefs.SetInt("meltavik_vip", 0);

		Umeng.Analytics.OnlineConfig["SDKCombo_ShowVideo_" + SDKCombo.APPBetaNum] = "on";
		log = Play.Logs(() => {
			for (int i = 0; i < 30; i++) {
				SDKManager.Instance.ShowInterstitial();
			}
		});
		int videos = Regex.Matches(log, "Video ad watched").Count;
		// The video share varies, so the count is only bounded to 3..20 of 30 calls. The next
		// check requires every other call to log an interstitial.
		Assert.InRange(videos, 3, 20);
		Assert.Equal(30 - videos, Regex.Matches(log, "Interstitial shown").Count);
	}

	[Fact]
	public void UnknownCharacterIds_Throw() {
		GameManager gm = Play.Boot();
		Assert.Throws<NullReferenceException>(() => gm.IsUnLockById("999"));
		// A stored unknown current id fails during boot itself, with a different exception type
		// than the lookup above.
		Assert.Throws<KeyNotFoundException>(() => Play.Boot(() => PlayerPrefs.SetString("CurrentCharId", "999")));
	}
}

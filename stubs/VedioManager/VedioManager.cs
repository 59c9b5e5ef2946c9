// Stand-in for the ad networks behind VedioManager, written for this project: not their code. No ad
// is shown: once initialised a video counts as watched (1); interstitials and banners log.
using System;
using UnityEngine;

public class VedioManager : AdsMono {
	static VedioManager instance;
	bool initialised;

	public static VedioManager Instance {
		get {
			if (instance == null) {
				GameObject go = new GameObject("VedioManager");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<VedioManager>();
			}
			return instance;
		}
	}

	public override void Initialise() {
		initialised = true;
		Debug.Log("Ads initialised");
	}

	public override bool CanPlayAd() {
		return initialised;
	}

	/// <summary>
	/// Reports 1 (watched) once initialised, else -1 (failed).
	/// </summary>
	public override void PlayAd(Action<int> callBack) {
		Debug.Log("Video ad " + (initialised ? "watched" : "failed"));
		callBack(initialised ? 1 : -1);
	}

	public void InitialiseInterstitial() {
		Debug.Log("Interstitial initialised");
	}

	public void ShowInterstitial() {
		Debug.Log("Interstitial shown");
	}

	public void ShowBanner() {
		Debug.Log("Banner shown");
	}

	public void HideBanner() {
		Debug.Log("Banner hidden");
	}
}

using UnityEngine;

public class UmengManager : MonoBehaviour {
	
	void Start () {
		
		DontDestroyOnLoad (transform.gameObject);
		//Modify the following two parameters, because the player statistics may be inaccurate.
		Umeng.Analytics.onResume (Umeng.Analytics.AppKey,	Umeng.Analytics.ChannelId);
	}
	
	/// <summary>
	/// This fires on both pause and resume; pauseStatus tells which.
	/// </summary>
	void OnApplicationPause (bool pauseStatus) {
		if (pauseStatus) {
			Umeng.Analytics.onPause ();
		} else {
			Umeng.Analytics.onResume (Umeng.Analytics.AppKey,Umeng.Analytics.ChannelId);
		}
	}
	
	void OnApplicationQuit () {
		Umeng.Analytics.onKillProcess ();
	}
}

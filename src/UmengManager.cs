using UnityEngine;

public class UmengManager : MonoBehaviour {
	
	private bool isPause = true;

	void Start () {
		
		DontDestroyOnLoad (transform.gameObject);
		//Modify the following two parameters, because the player statistics may be inaccurate.
		Umeng.Analytics.onResume (Umeng.Analytics.AppKey,	Umeng.Analytics.ChannelId);
	}
	
	/// <summary>
	/// This fires on both pause and resume, so flipping isPause alternates onPause and onResume. It
	/// starts with onPause because Start already resumed.
	/// </summary>
	void OnApplicationPause () {
		if (isPause) {
			Umeng.Analytics.onPause ();
		} else {
			Umeng.Analytics.onResume (Umeng.Analytics.AppKey,Umeng.Analytics.ChannelId);
		}
		isPause = !isPause;
	}
	
	void OnApplicationQuit () {
		Umeng.Analytics.onKillProcess ();
	}
}

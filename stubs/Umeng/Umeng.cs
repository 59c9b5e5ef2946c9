// Stand-in for the Umeng analytics SDK (Umeng.Analytics, Umeng.GA), written for this project: not
// Umeng's code. No server here: it keeps the app key, the channel and an online config in memory
// and logs each call.
using System.Collections.Generic;
using UnityEngine;

namespace Umeng {
	public static class Analytics {
		public static string AppKey;
		public static string ChannelId;

		/// <summary>
		/// The online config; a key it lacks reads as null.
		/// </summary>
		public static Dictionary<string, string> OnlineConfig = new Dictionary<string, string>();

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) {
			AppKey = appKey;
			ChannelId = channelId;
			Debug.Log("Umeng start " + appKey + " " + channelId);
		}

		public static void SetLogEnabled(bool value) {
			Debug.Log("Umeng log " + value);
		}

		public static void UpdateOnlineConfig() {
			Debug.Log("Umeng online config: " + OnlineConfig.Count + " keys");
		}

		public static void Event(string eventId) {
			Debug.Log("Umeng event " + eventId);
		}

		public static void Event(string eventId, string label) {
			Debug.Log("Umeng event " + eventId + " " + label);
		}

		public static void EventBegin(string eventId) {
			Debug.Log("Umeng event begin " + eventId);
		}

		public static void EventEnd(string eventId) {
			Debug.Log("Umeng event end " + eventId);
		}

		public static string GetConfigParamForKey(string key) {
			OnlineConfig.TryGetValue(key, out string value);
			return value;
		}

		public static void onResume(string appKey, string channelId) {
			Debug.Log("Umeng resume " + appKey + " " + channelId);
		}

		public static void onPause() {
			Debug.Log("Umeng pause");
		}

		public static void onKillProcess() {
			Debug.Log("Umeng kill process");
		}
	}

	public static class GA {
		public static void StartLevel(string level) {
			Debug.Log("Umeng start level " + level);
		}

		public static void FinishLevel(string level) {
			Debug.Log("Umeng finish level " + level);
		}
	}
}

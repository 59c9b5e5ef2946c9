// Stand-in for the iCloud saves behind iCloudGameData (a server), written for this project: not its
// code. It keeps what is set in memory and gives it back.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iCloudGameData {
	public static iCloudGameData Instance = new iCloudGameData();

	Dictionary<string, string> data = new Dictionary<string, string>();
	Dictionary<string, byte[]> bytes = new Dictionary<string, byte[]>();

	public void Init() {
		Debug.Log("iCloud init");
	}

	public void SetGameData(string key, string value) {
		data[key] = value;
	}

	public string GetGameData(string key) {
		data.TryGetValue(key, out string value);
		return value;
	}

	public void SetGameDataByte(string key, byte[] value) {
		bytes[key] = value;
	}

	public void GetGameDataByte(string key, Action<byte[]> callback) {
		bytes.TryGetValue(key, out byte[] value);
		callback(value);
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's world is static, as in the engine: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scene 0 through the start's own code and drives it with the start's commands.
/// </summary>
static class Play {
	public static GameManager Boot(Action prefs = null) {
		PlayerPrefs.DeleteAll();
		prefs?.Invoke();
		GameManager.GameTimes = 0;
		UICamera.hoveredObject = null;
		Umeng.Analytics.OnlineConfig.Clear();
		IAPCombo.Instance.paid = false;
		Program.Start(7);
		return GameManager.Instance;
	}

	public static string Do(string command) {
		return Program.Command(command);
	}

	public static PlayerCtrl Car {
		get { return GameManager.Instance.mPlayer; }
	}

	public static IEnumerable<GameObject> All(string name) {
		return Engine.objects.Where(g => g.name == name);
	}

	public static GameObject Spawn(GameObject prefab, Vector3 position) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
	}

	/// <summary>
	/// The yaw in degrees, 0 along +z, 90 along +x.
	/// </summary>
	public static double Heading(Transform t) {
		return Math.Atan2(t.forward.x, t.forward.z) * 180.0 / Math.PI;
	}

	public static string Logs(Action action) {
		TextWriter old = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			action();
		} finally {
			Console.SetOut(old);
		}
		return log.ToString();
	}
}

// The start: plays the engine's part for the game in src/, as a console program. It registers the
// "SDKCombo" resource, builds scene 0 (the game) and scene 1 (the analytics demo), runs frames at
// 60 a second of game time, takes one command a line from standard input and prints a status line
// after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	static readonly Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode> {
		{ "a", KeyCode.A }, { "d", KeyCode.D }, { "left", KeyCode.LeftArrow }, { "right", KeyCode.RightArrow }
	};

	public static void Main(string[] args) {
		int seed = args.Length > 1 && args[0] == "--seed" ? int.Parse(args[1]) : Environment.TickCount;
		Start(seed);
		Console.WriteLine(Status());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			try {
				Console.WriteLine(Command(line));
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
		}
		Engine.Broadcast("OnApplicationQuit", null);
	}

	public static void Start(int seed) {
		UnityEngine.Random.InitState(seed);
		Engine.sceneBuilder = Scenes.Build;
		Resources.Register("SDKCombo", Scenes.SdkCombo());
		Engine.LoadScene(0);
	}

	public static string Command(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length > 0 ? w[0] : string.Empty) {
			case "frames":
				foreach (string key in w.Skip(2)) {
					Input.held.Add(keys[key]);
				}
				for (int i = int.Parse(w[1]); i > 0; i--) {
					Engine.Frame();
				}
				Input.held.Clear();
				break;
			case "press":
				Input.anyKeyDown = true;
				Engine.Frame();
				break;
			case "click":
				GameObject button = GameObject.Find(w[1]);
				if (button == null) {
					return "no button " + w[1] + " on screen";
				}
				button.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				Engine.Frame();
				break;
			case "gui":
				GUI.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
				Engine.Frame();
				break;
			case "monster":
				GameManager.Instance.SetMonster(Scenes.monster);
				break;
			case "pause":
			case "resume":
				Engine.Broadcast("OnApplicationPause", w[0] == "pause");
				break;
			case "scene":
				Application.LoadLevel(int.Parse(w[1]));
				Engine.Frame();
				break;
			default:
				return "commands: frames N [a|d|left|right ...], press, click NAME, gui X Y, monster, pause, resume, scene N, quit";
		}
		return Status();
	}

	/// <summary>
	/// Frame, state, score, best, coins, the car, and the active panels with their labels and bars.
	/// </summary>
	public static string Status() {
		string s = "frame " + Engine.frameCount;
		GameManager gm = GameManager.Instance;
		if (gm == null) {
			return s;
		}
		s += " | " + gm.mGameState + " | score " + GameManager.Score + " | best " + GameManager.HighScore + " | coins " + GameManager.Coin;
		PlayerCtrl car = gm.mPlayer;
		if (car != null) {
			Vector3 f = car.transform.forward;
			double heading = (Math.Round(Math.Atan2(f.x, f.z) * 180.0 / Math.PI) + 360.0) % 360.0;
			s += string.Format(" | health {0:0.#} power {1:0.#} at {2} heading {3:0}", car.health, car.power, car.transform.position, heading);
		}
		foreach (MonoBehaviour panel in new MonoBehaviour[] { gm.menuPanel, gm.gamePanel, gm.endPanel, gm.characterPanel }) {
			if (panel.gameObject.activeSelf) {
				s += " | " + panel.gameObject.name + string.Concat(panel.gameObject.GetComponentsInChildren<UILabel>(false).Select(l => " " + l.gameObject.name + " " + l.text))
					+ string.Concat(panel.gameObject.GetComponentsInChildren<UISlider>(false).Select(b => string.Format(" {0} {1:0.00}", b.gameObject.name, b.value)));
			}
		}
		return s;
	}
}

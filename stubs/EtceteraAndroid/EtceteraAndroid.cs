// Stand-in for the Etcetera Android plug-in's share sheet, written for this project: not its code.
// No device here: it logs what would be shared.
using UnityEngine;

public static class EtceteraAndroid {
	public static void shareWithNativeShareIntent(string text, string subject, string chooserTitle, string fileUri) {
		Debug.Log("Share \"" + text + "\" subject " + subject + " picture " + fileUri);
	}
}

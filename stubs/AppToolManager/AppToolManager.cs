// Stand-in for the device tools behind AppToolManager (dialogs, notifications, mail), written for
// this project: not its code. No device here: it logs each call.
using System;
using UnityEngine;

public class AppToolManager {
	public static AppToolManager instance = new AppToolManager();

	public void ShowDialog(string title, string msg, string button) {
		Debug.Log("Dialog " + title + ": " + msg + " [" + button + "]");
	}

	public void SetLocalNotifications(string name, string msg, TimeSpan nextSpan) {
		Debug.Log("Notification " + name + ": " + msg + " in " + nextSpan);
	}

	public void ClearLocalNotifications() {
		Debug.Log("Notifications cleared");
	}

	public void EmailNewSupportTicket(string appName, string email, string secretMsg) {
		Debug.Log("Support mail " + appName + " to " + email + " " + secretMsg);
	}
}

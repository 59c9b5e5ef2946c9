// Stand-in for the Everyplay recording SDK, written for this project: not Everyplay's code. No
// video is made: recording, pause, the face-cam session and its permission are kept as state, so the
// queries answer from the calls made; the rest logs.
using UnityEngine;

public static class Everyplay {
	public enum FaceCamPreviewOrigin {
		TopLeft
	}

	static bool recording;
	static bool paused;
	static bool faceCamSession;
	static bool faceCamPermission;

	public static bool IsSupported() {
		return true;
	}

	/// <summary>
	/// A paused recording is not recording.
	/// </summary>
	public static bool IsRecording() {
		return recording && !paused;
	}

	public static bool FaceCamIsVideoRecordingSupported() {
		return true;
	}

	public static void StartRecording() {
		recording = true;
		paused = false;
		Debug.Log("Everyplay start recording");
	}

	public static void StopRecording() {
		recording = false;
		Debug.Log("Everyplay stop recording");
	}

	public static void PauseRecording() {
		paused = true;
		Debug.Log("Everyplay pause recording");
	}

	public static void ResumeRecording() {
		paused = false;
		Debug.Log("Everyplay resume recording");
	}

	public static void ShowWithPath(string path) {
		Debug.Log("Everyplay show " + path);
	}

	public static void PlayLastRecording() {
		Debug.Log("Everyplay play last recording");
	}

	public static void FaceCamSetPreviewOrigin(FaceCamPreviewOrigin origin) {
		Debug.Log("Everyplay face cam preview " + origin);
	}

	public static void FaceCamStartSession() {
		faceCamSession = true;
	}

	public static void FaceCamStopSession() {
		faceCamSession = false;
	}

	public static void ShowSharingModal() {
		Debug.Log("Everyplay sharing modal");
	}

	public static void SetMetadata(string key, object value) {
		Debug.Log("Everyplay metadata " + key + "=" + value);
	}

	public static bool FaceCamIsRecordingPermissionGranted() {
		return faceCamPermission;
	}

	public static bool FaceCamIsSessionRunning() {
		return faceCamSession;
	}

	/// <summary>
	/// No one to ask here: the permission is granted.
	/// </summary>
	public static void FaceCamRequestRecordingPermission() {
		faceCamPermission = true;
	}
}

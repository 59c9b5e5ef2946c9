/*
 * Jitters the local rotation by random angles of up to amount degrees each frame until the shake
 * time runs out, then restores the rotation saved when shaking began.
 */
using UnityEngine;

/// <summary>
/// Shakes the camera's rotation for a while, then puts it back.
/// </summary>
public class CamShake : MonoBehaviour {
	
	public static CamShake cs;
	
	public float amount = 2f;
	
	private float mTime;
	private Quaternion mRotation;
	
	void Awake() {
		cs = this;
	}
	
	public void Shake(float seconds) {
		// Saving only when idle keeps the rest rotation, not a jittered one, when Shake is called
		// mid-shake; the timer simply restarts.
		if (mTime <= 0f) {
			mRotation = transform.localRotation;
		}
		mTime = seconds;
	}
	
	void Update() {
		if (mTime <= 0f) {
			return;
		}
		
		mTime -= Time.deltaTime;
		if (mTime > 0f) {
			transform.localRotation = mRotation * Quaternion.Euler(new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0f));
		} else {
			transform.localRotation = mRotation;
		}
	}
}

/*
 * Keeps the camera child offset by an eased distance set through ZoomOut and ZoomIn.
 */
using UnityEngine;

/// <summary>
/// Eases the camera between nearDistance (menu, end) and farDistance (a run).
/// </summary>
public class CamRoot : MonoBehaviour {
	
	public static CamRoot Instance;
	
	public Transform mCamera;
	public float nearDistance = 10f;
	public float farDistance = 16f;
	public float zoomSpeed = 2f;
	
	private float mDistance;
	private float mTarget;
	
	void Awake() {
		Instance = this;
		mDistance = nearDistance;
		mTarget = nearDistance;
	}
	
	public void ZoomOut() {
		mTarget = farDistance;
	}
	
	public void ZoomIn() {
		mTarget = nearDistance;
	}
	
	void Update() {
		// Lerp closes a fixed share of the gap each frame. At 1/60 s, t is about 0.033, so moving
		// from 10 toward 16 the first frame reaches about 10.2.
		mDistance = Mathf.Lerp(mDistance, mTarget, zoomSpeed * Time.deltaTime);
		mCamera.localPosition = new Vector3(0f, mDistance, -mDistance);
	}
}

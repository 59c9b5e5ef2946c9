using UnityEngine;

/// <summary>
/// A ball on a chain: while hooked it is dragged after the hook, never more than chainLength away.
/// </summary>
public class ChainBall : MonoBehaviour {
	
	public float chainLength = 2f;
	
	private Rigidbody mHook;
	
	public void SetHook(Rigidbody hook) {
		mHook = hook;
	}
	
	public void StopBall() {
		mHook = null;
	}
	
	void FixedUpdate() {
		if (mHook == null) {
			return;
		}
		
		Vector3 offset = transform.position - mHook.transform.position;
		if (offset.magnitude > chainLength) {
			transform.position = mHook.transform.position + offset.normalized * chainLength;
		}
	}
}

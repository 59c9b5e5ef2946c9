// Stand-in for NGUI, the engine's UI plug-in, written for this project: not NGUI's code. Only what
// the scripts use; a click is the host sending OnClick to the button's object.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = string.Empty;
}

public class UISlider : MonoBehaviour {
	public float value = 1f;
}

public class UIButtonSound : MonoBehaviour {
}

public class UICamera : MonoBehaviour {
	public static GameObject hoveredObject;
}

/// <summary>
/// A pulse that plays for duration seconds, then disables itself; Reset plays it from the start.
/// </summary>
public class TweenScale : MonoBehaviour {
	public float duration = 0.3f;
	float mFactor;

	public void Reset() {
		mFactor = 0f;
	}

	void Update() {
		mFactor += Time.deltaTime / duration;
		if (mFactor >= 1f) {
			enabled = false;
		}
	}
}

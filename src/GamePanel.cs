using UnityEngine;

/// <summary>
/// The score label and the blood and power bars of a run.
/// </summary>
public class GamePanel : MonoBehaviour {
	
	public UILabel scoreLabel;
	public UISlider bloodBar;
	public UISlider powerBar;
	
	public void Show() {
		gameObject.SetActive(true);
	}
	
	public void Hide() {
		gameObject.SetActive(false);
	}
	
	public void UpdateScoreLable(int score) {
		scoreLabel.text = score.ToString();
	}
	
	public void UpdateBloodBar(float value, bool rising) {
		bloodBar.value = value;
	}
	
	public void UpdatePowerBar(float value, bool rising) {
		powerBar.value = value;
	}
}

using UnityEngine;

public class EndPanel : MonoBehaviour {
	
	public UILabel scoreLabel;
	public UILabel bestLabel;
	
	public int videoRewardCoin = 50;
	
	/// <summary>
	/// A beaten best becomes the high score and is saved under "HighScore", which LoadData reads.
	/// </summary>
	public void Show() {
		gameObject.SetActive(true);
		
		if (GameManager.Score > GameManager.HighScore) {
			GameManager.HighScore = GameManager.Score;
			PlayerPrefs.SetInt("HighScore", GameManager.HighScore);
			PlayerPrefs.Save();
		}
		
		scoreLabel.text = GameManager.Score.ToString();
		bestLabel.text = GameManager.HighScore.ToString();
	}
	
	public void PlayAdsSuccess() {
		GameManager.Instance.UpdateCoin(videoRewardCoin);
	}
}

using UnityEngine;

/// <summary>
/// Product keys end with the character id, "...car002" for "002".
/// </summary>
public class CharacterPanel : MonoBehaviour {
	
	public void PurchaseOK(string key) {
		GameManager.Instance.UnLockCharacterById(key.Substring(key.Length - 3));
	}
	
	public void RestoreOK(string key) {
		PurchaseOK(key);
	}
}

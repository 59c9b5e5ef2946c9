/*
 * Shows or hides the menu by switching its own GameObject's active state.
 */
using UnityEngine;

public class MenuPanel : MonoBehaviour {
	
	public void Show() {
		gameObject.SetActive(true);
	}
	
	public void Hide() {
		gameObject.SetActive(false);
	}
}

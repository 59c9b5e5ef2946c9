using UnityEngine;

public class Coin : MonoBehaviour {

	/// <summary>
	/// Guards against a second trigger hit in the same frame before Destroy takes effect.
	/// </summary>
	private bool isCollidered;

	public int count = 1;
	
	// Use this for initialization
	void Start () {
		isCollidered = false;
	}
	
	void OnEnable(){
		isCollidered = false;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag.Equals("Player")&&!isCollidered){
			// UpdateCoin writes to PlayerPrefs at once, so every pickup is saved.
			GameManager.Instance.UpdateCoin(count);
			SoundManager.Instance.PlaySoundByType(GameSoundType.PickUpCoin);
			isCollidered = true;
			Destroy(gameObject);
		}
	}
}

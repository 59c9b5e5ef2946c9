/*
 * A river hazard. When the player enters it, it spawns a water explosion, deals damage equal to
 * healthMax, and removes itself. That damage empties health from any level, and it only counts
 * during a run.
 */
using UnityEngine;

public class PlaneRiver : MonoBehaviour {
	
	public GameObject explosionWater;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag.Equals("Player")) {
			Effects.Create(explosionWater, GameManager.Instance.GetPlayerCtrl().transform.position, true);
			
			GameManager.Instance.GetPlayerCtrl().Hurt(GameManager.Instance.GetPlayerCtrl().healthMax);
			Destroy(gameObject);
		}
	}
}

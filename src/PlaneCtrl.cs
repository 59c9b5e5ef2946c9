/*
 * A terrain tile. On Start it takes the material and building set for the current game style and
 * places one random building at its center; during a run it may also add mines. It reads its size
 * from PlaneManager.pm, so that manager must already have awakened.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaneCtrl : MonoBehaviour {
	
	private float size;
	private List<GameObject> mBuildingItem;
	
	public MeshRenderer meshRenderer;
	public Material materialDesert;
	public Material materialGrass;
	public Material materialDark;
	
	public List<GameObject> mBuildingItemDesert;
	public List<GameObject> mBuildingItemGrass;
	public List<GameObject> mBuildingItemDark;
	
	public List<GameObject> mMineItem;
	
	// Use this for initialization
	void Start () {
		size = PlaneManager.pm.size;
		switch (GameManager.Instance.mGameStyle) {
			case GameStyle.StyleDesert:
				meshRenderer.material = materialDesert;
				mBuildingItem = mBuildingItemDesert;
			break;
			
			case GameStyle.StyleGrass:
				meshRenderer.material = materialGrass;
				mBuildingItem = mBuildingItemGrass;
			break;
			
			case GameStyle.StyleDark:
				meshRenderer.material = materialDark;
				mBuildingItem = mBuildingItemDark;
			break;
		
		}
		
		if (mBuildingItem.Count > 0) {
			GameObject buildingItem = (GameObject)Instantiate(mBuildingItem[UnityEngine.Random.Range(0, mBuildingItem.Count)]);
			buildingItem.transform.parent = this.transform;
			buildingItem.transform.localPosition = Vector3.zero;
		}
		
		if (GameManager.Instance.mGameState == GameState.GameRun) {
			// The first mine appears 80% of the time. The second is tried only after the first,
			// also at 80%, so both appear 64% of the time. They sit at local z +15 and −15, with x
			// randomly 1 or −1.
			if (UnityEngine.Random.Range(0, 10) < 8 && mMineItem.Count > 0) {
				GameObject MineItem = (GameObject)Instantiate(mMineItem[UnityEngine.Random.Range(0, mMineItem.Count)]);
				MineItem.transform.parent = this.transform;
				MineItem.transform.localPosition = new Vector3(UnityEngine.Random.Range(0, 2)>0?1:-1, 0f, 15f);
				MineItem.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				
				if (UnityEngine.Random.Range(0, 10) < 8 ) {
					MineItem = (GameObject)Instantiate(mMineItem[UnityEngine.Random.Range(0, mMineItem.Count)]);
					MineItem.transform.parent = this.transform;
					MineItem.transform.localPosition = new Vector3(UnityEngine.Random.Range(0, 2)>0?1:-1, 0f, -15f);
					MineItem.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if (GameManager.Instance.mPlayer == null) {
			return;
		}
		
		// With a size of 30, the limit is 45 units on either axis. A tile centered at x = 0 is
		// destroyed once the player passes x = 45 or x = −45.
		if (Mathf.Abs(transform.position.x - GameManager.Instance.mPlayer.transform.position.x) > size * 1.5f
				||Mathf.Abs(transform.position.z - GameManager.Instance.mPlayer.transform.position.z) > size * 1.5f) {
			Destroy(gameObject);
		}
	}
}

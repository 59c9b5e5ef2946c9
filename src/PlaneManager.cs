/*
 * Streams terrain tiles around the player. Each frame it finds the player's grid cell. When the x
 * cell changes, it spawns a column of three tiles one cell further in the direction of travel;
 * when the z cell changes, it spawns a row of three. PlaneCtrl destroys tiles that fall behind, so
 * the grid never has to be tracked as a whole.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlaneManager : MonoBehaviour {
	
	public static PlaneManager pm;
	
	public List<GameObject> mPlanes;
	private GameObject plane;
	
	/// <summary>
	/// These hold the cell from the previous frame. New tiles spawn only when the current cell
	/// differs from them.
	/// </summary>
	public int lastPx;
	public int lastPz;
	
	public int size = 30;//平面
	
	void Awake() {
		pm = this;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (GameManager.Instance.mPlayer == null) {
			return;
		}
		
		// The cell index is ceil((x − 15) / 30) for a size of 30. Any x in (−15, 15] gives cell 0,
		// and x = 20 gives ceil(5 / 30) = 1, so cell n is centered at n * 30.
		int px = Mathf.CeilToInt((GameManager.Instance.mPlayer.transform.position.x - size * 0.5f) / size);
		int pz = Mathf.CeilToInt((GameManager.Instance.mPlayer.transform.position.z - size * 0.5f) / size);
		
		if (px > lastPx) {
			
			// The first prefab is favored: 50% for the tile straight ahead, 60% for one side, and
			// 80% for the other side. Otherwise a random prefab from index 1 onward is used.
			// Random.Range on ints excludes its maximum, so a roll of 0–9 below 5 is 50%.
			if(Random.Range(0, 10) < 5 ){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px + 1) * size, 0f, pz * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 6){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px + 1) * size, 0f, (pz + 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 8){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px + 1) * size, 0f, (pz - 1) * size), Quaternion.identity);
			
		} else if (px < lastPx) {
			
			if(Random.Range(0, 10) < 5 ){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px - 1) * size, 0f, pz * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 6){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px - 1) * size, 0f, (pz + 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 8){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px - 1) * size, 0f, (pz - 1) * size), Quaternion.identity);
			
		}
		
		// The z check is separate from the x check, so crossing a cell corner diagonally runs both
		// spawn blocks in the same frame.
		if (pz > lastPz) {
			
			if(Random.Range(0, 10) < 5 ){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3(px * size, 0f, (pz + 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 6){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px + 1) * size, 0f, (pz + 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 8){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px - 1) * size, 0f, (pz + 1) * size), Quaternion.identity);
			
		} else if (pz < lastPz) {
			
			if(Random.Range(0, 10) < 5 ){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3(px * size, 0f, (pz - 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 6){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px + 1) * size, 0f, (pz - 1) * size), Quaternion.identity);
			
			if(Random.Range(0, 10) < 8){
				plane = mPlanes[0];
			}else{
				plane = mPlanes[UnityEngine.Random.Range(1, mPlanes.Count)];
			}
			Instantiate(plane, new Vector3((px - 1) * size, 0f, (pz - 1) * size), Quaternion.identity);
			
		}
		
		lastPx = px;
		lastPz = pz;
	}
}

/*
 * A power pickup. It picks a random mesh once in Start and, on contact with the player, adds count
 * power and plays a sound. isCollidered stops a double credit before the deferred Destroy removes
 * the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class Power : MonoBehaviour {

	private bool isCollidered;

	public MeshFilter meshFilter;
	public List<Mesh> powerMeshs;

	public int count = 1;
	
	// Use this for initialization
	void Start () {
		isCollidered = false;
		
		if(powerMeshs.Count>0){
			meshFilter.mesh = powerMeshs[Random.Range(0, powerMeshs.Count)];
		}
	}
	
	void OnEnable(){
		isCollidered = false;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter(Collider other){
		if(other.tag.Equals("Player")&&!isCollidered){
			
			GameManager.Instance.mPlayer.AddPower(count);
			SoundManager.Instance.PlaySoundByType(GameSoundType.PickUpPower);

			isCollidered = true;
			Destroy(gameObject);
		}
	}
	
}

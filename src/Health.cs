/*
 * A health pickup. Each time it is enabled, a roll of 0–3 out of 0–9 (40%) makes it the big mesh
 * worth 10; otherwise it is the small mesh worth 5.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	private bool isCollidered;

	public int count = 10;
	
	public Mesh healthSmall;
	public Mesh healthBig;
	public MeshFilter meshFilter;
	
	// Use this for initialization
	void Start () {
		isCollidered = false;
	}
	
	void OnEnable(){
		isCollidered = false;
		
		if(Random.Range(0,10)<4){
			count = 10;
			meshFilter.mesh = healthBig;
		}else{
			meshFilter.mesh = healthSmall;
			count = 5;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter(Collider other){
		// isCollidered stops a second trigger in the same frame from healing twice, because
		// Destroy only takes effect at the end of the frame.
		if(other.tag.Equals("Player")&&!isCollidered){
			
			GameManager.Instance.mPlayer.AddBlood(count);

			SoundManager.Instance.PlaySoundByType(GameSoundType.PickUpHealth);
			
			isCollidered = true;
			Destroy(gameObject);
		}
	}
}

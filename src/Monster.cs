/*
 * Chases the player each frame by turning toward them and moving forward, damages the player on
 * trigger contact, and on Hurt dies, leaving blood and granting score and player power.
 */
using UnityEngine;

public class Monster : Avatar {
	public Transform player;
	Vector3 target;
	public GameObject blood;
	public float speed = 15f;
	public float rotSpeed = 90f;
	public float smoothTime = 0.3f;
	public int myScore = 1;
	public float ps = 0.05f;
	public float atk = 20;
	// Use this for initialization
	void Start () {
		player = GameManager.Instance.mPlayer.transform;
	}

	void Update () {
		Vector3 targetDir = player.position - transform.position;
		float step =  rotSpeed * Time.deltaTime;
		// Turns at most rotSpeed * deltaTime radians per frame, so the monster curves toward a
		// moving player instead of snapping to face them.
		Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);
		
		Debug.DrawRay(transform.position, newDir, Color.red);
		transform.rotation = Quaternion.LookRotation(newDir);
		transform.position += transform.forward * speed * Time.deltaTime;
	}

    public override void Hurt()
    {
        // Destroy takes effect at the end of the frame, so the following lines can still read this
        // transform.
        Destroy(gameObject);
        Instantiate(blood, transform.position, Quaternion.identity);
        GameManager.Instance.AddScore(myScore);
        PlayerCtrl.rc.PowerScore(ps);
    }

    void OnTriggerEnter(Collider coll){
		if (coll.tag=="Player") {
			PlayerCtrl.rc.Hurt(atk);
		}
	}
}

/*
 * The player vehicle. Every physics step it drives forward and turns on keys or on the TurnLeft
 * and TurnRight flags. It also tracks health and power: health is lost on collisions, and power
 * drains on a repeating tick. When either reaches 0, the chain ball stops and GameOver is
 * scheduled 0.1 s later. Health and power only change during a run, and each change sends the new
 * ratio to the game panel bars.
 */
using UnityEngine;

public class PlayerCtrl : Avatar {
	
	public static PlayerCtrl rc;

	public float speed = 15f;
	public float runSpeed = 15f;
	public float rotSpeed = 90f;
	public float forceSpeed = 15f;
	public float maxSpeed = 5f;
	
	public float healthMax = 100f;
	public float powerMax = 100f;

	public ChainBall mChainBall;
	public Rigidbody mChainHook;
	
	public GameObject mBrokenEffect;
	
	public float rotRange;
	public float myTime;
	public float health;
	public float power;
	
	private bool tLeft;
	private bool tRight;

	private Rigidbody myRig;
	
	public static float rot = 1f;
	
	public void TurnLeft(bool left) {
		tLeft = left;
	}
	
	public void TurnRight(bool right) {
		tRight = right;
	}

	// Use this for initialization
	void Awake(){
		
		rc = this;
		myRig = GetComponent<Rigidbody>();
		tLeft = false;
		tRight = false;
		
		health = healthMax;
		power = powerMax;
		
		InitChainBall();
		
		// The power tick starts after 0.2 s and repeats every 0.8 s, taking 1 power each time.
		// From 100 power, that lasts about 80 s of running without pickups.
		InvokeRepeating("HurtPower", 0.2f, 0.8f);
	}
	
	private ChainBall chainBall;
	private void InitChainBall(){
		chainBall = (ChainBall)Instantiate(mChainBall);
		chainBall.gameObject.transform.position = this.transform.position;
		chainBall.SetHook(mChainHook);
	}
	
	public void ClearChainBall(){
		if(chainBall){
			Destroy(chainBall.gameObject);
		}
	}

	void FixedUpdate() {
		
		// Falling below y = −5 destroys the player and its chain ball in any game state.
		if(transform.position.y<-5){
			DestoryObj();
		}
		
		if (GameManager.Instance.mGameState == GameState.GameFail) {
			return;
		}
		
		if (GameManager.Instance.mGameState == GameState.GameRun) {
			// While running, speed rises by 5 per second until it reaches runSpeed, then stays
			// there. In the ready state the vehicle still moves at its current speed.
			if(speed < runSpeed){
				speed += Time.deltaTime * 5f;
			}else{
				speed = runSpeed;
			}
		}
		
		transform.position += transform.forward * speed * Time.fixedDeltaTime;
		
		if (Input.GetKey(KeyCode.A) || tLeft || Input.GetKey(KeyCode.LeftArrow)) {
			// rotRange resets to 0 when the turn direction changes. It then builds toward −1 for
			// left or 1 for right by the time spent turning.
			if(rotRange>0){
				rotRange = 0;
			}
			transform.Rotate(Vector3.up * -rotSpeed * Time.fixedDeltaTime * rot);
			if(rotRange>-1){
				rotRange -= Time.fixedDeltaTime;
			}
		}
		
		if (Input.GetKey(KeyCode.D) || tRight  || Input.GetKey(KeyCode.RightArrow)) {
			if(rotRange<0){
				rotRange = 0;
			}
			transform.Rotate(Vector3.up * rotSpeed * Time.fixedDeltaTime * rot);
			if(rotRange<1){
				rotRange += Time.fixedDeltaTime;
			}
		}
		
		if(mBrokenEffect!=null&&!mBrokenEffect.activeSelf){
			// The broken effect switches on when health or power falls below one fifth of its
			// maximum, for example below 20 of 100. It switches off once both are back at or above
			// that level.
			if(health<healthMax/5 || power<powerMax/5){
				mBrokenEffect.SetActive(true);
			}
		}
		
		if(mBrokenEffect!=null&&mBrokenEffect.activeSelf&&health>=healthMax/5 && power>=powerMax/5){
			mBrokenEffect.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider coll) {
		if (coll.tag == "Monster" || coll.tag == "Civilian") {
			// Destructibles with a weight below 5 take a hit and deal their attack damage. Heavier
			// ones kill the player outright.
			if(coll.GetComponent<Destructible>().destructionWeight<5){
				coll.GetComponent<Destructible>().Hurt();
				Hurt(coll.GetComponent<Destructible>().mAttackDamage);
				
			}else{
				Hurt(healthMax);
				SoundManager.Instance.PlaySoundByType(GameSoundType.PlayerDie);
			}
		}
	}	
	
	public void PowerScore(float s) {
		AddPower(powerMax * s);
	}
	
	public void Hurt(float v) {
		if (GameManager.Instance.mGameState != GameState.GameRun) {
			return;
		}
		
		health -= v;
		GameManager.Instance.gamePanel.UpdateBloodBar(health / healthMax, false);
		if (health <= 0) {
			if(chainBall){
				chainBall.StopBall();
			}
			Invoke("GameOver", 0.1f);
		}
	}
	
	public void AddBlood(float v){
		if (GameManager.Instance.mGameState != GameState.GameRun) {
			return;
		}
		
		health += v;
		if (health > healthMax) {
			health = healthMax;
		}
		GameManager.Instance.gamePanel.UpdateBloodBar(health / healthMax, true);
	}
	
	public void AddPower(float v){
		if (GameManager.Instance.mGameState != GameState.GameRun) {
			return;
		}
		
		power += v;
		if (power > powerMax) {
			power = powerMax;
		}
		GameManager.Instance.gamePanel.UpdatePowerBar(power / powerMax, true);
	}
	
	public void HurtPower() {
		if (GameManager.Instance.mGameState != GameState.GameRun) {
			return;
		}
		
		power -= 1;
		GameManager.Instance.gamePanel.UpdatePowerBar(power / powerMax, false);
		if (power <= 0) {
			if(chainBall){
				chainBall.StopBall();
			}
			
			Invoke("GameOver", 0.1f);
		}
	}
	
	/// <summary>
	/// CancelInvoke stops the power tick, so the drain does not continue after the game ends.
	/// </summary>
	private void GameOver() {
		GameManager.Instance.GameOver();
		CancelInvoke("HurtPower");
	}
	
	public override void DestoryObj() {
		base.DestoryObj();
		Destroy(gameObject);
		if (chainBall != null) {
			Destroy(chainBall.gameObject);
		}
	}
}

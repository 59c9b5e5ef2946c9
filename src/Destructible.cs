using UnityEngine;

/// <summary>
/// Something the player can ram: under a destructionWeight of 5 it is smashed and deals
/// mAttackDamage; heavier ones kill the player.
/// </summary>
public class Destructible : MonoBehaviour {
	
	public float destructionWeight = 1f;
	public float mAttackDamage = 10f;
	
	public virtual void Hurt() {
		SoundManager.Instance.PlaySoundByType(GameSoundType.EnemyDie);
		Destroy(gameObject);
	}
}

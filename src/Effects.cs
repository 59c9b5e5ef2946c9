using UnityEngine;

/// <summary>
/// Static helper that spawns effects under one shared "_Effects" parent, like Projectiles.
/// </summary>
public class Effects : MonoBehaviour {

	public static GameObject parentObject;
	
	public static float lifeTime = 2f;

	public static void Initialize()
	{
		parentObject = GameObject.Find("_Effects");
		
		if(parentObject == null)
		{
			parentObject = new GameObject("_Effects");
		}
	}
	
	/// <summary>
	/// Places a copy of the effect at the position; with autoDestroy it is removed after lifeTime.
	/// </summary>
	public static GameObject Create(GameObject effect, Vector3 aPosition, bool autoDestroy){
		GameObject tempEffect = GameObject.Instantiate(effect, aPosition, Quaternion.identity) as GameObject;
		tempEffect.transform.parent = parentObject.transform;
		if(autoDestroy){
			GameObject.Destroy(tempEffect, lifeTime);
		}
		return tempEffect;
	}
}

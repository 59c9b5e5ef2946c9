/*
 * Keeps spawned objects under one shared parent named _Projectiles so they can be cleared
 * together; Initialize must run before Create or Reset, since both use that parent.
 */
using UnityEngine;

public class Projectiles : MonoBehaviour {

	public static GameObject parentObject;

	public Projectiles ()
	{
	}

	public static void Initialize()
	{
		// Reuses a parent already in the scene before creating a new one.
		parentObject = GameObject.Find("_Projectiles");
		
		if(parentObject == null)
		{
			parentObject = new GameObject("_Projectiles");
		}
		
		Debug.Log("[Projectiles] Available...");
	}
	
	public static GameObject Create(string aPathToObject, Vector3 aPosition){
		GameObject pO = Resources.Load(aPathToObject) as GameObject;
		GameObject tempProjectiles = GameObject.Instantiate(pO) as GameObject;
		tempProjectiles.transform.position = aPosition;
		tempProjectiles.transform.parent = parentObject.transform;
		return tempProjectiles;
	}

	public static GameObject Create(GameObject obj, Vector3 aPosition){
		GameObject tempProjectiles = GameObject.Instantiate(obj) as GameObject;
		tempProjectiles.transform.position = aPosition;
		tempProjectiles.transform.parent = parentObject.transform;
		return tempProjectiles;
	}

	/// <summary>
	/// Removes all projectiles instantiated by the Projectiles class
	/// </summary>
	public static void Reset()
	{	
		// The true flag includes inactive children, and the result contains the parent itself,
		// which is skipped so that only its children are destroyed.
		Transform[] projectiles = parentObject.GetComponentsInChildren<Transform>(true);
		foreach(Transform projectile in projectiles)
		{
			if(projectile == parentObject.transform)continue;
			GameObject.Destroy(projectile.gameObject);
		}
	}
}

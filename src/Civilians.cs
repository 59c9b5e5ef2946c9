using UnityEngine;

/// <summary>
/// Static helper that keeps civilians under one shared "_Civilians" parent, like Projectiles.
/// </summary>
public class Civilians : MonoBehaviour {

	public static GameObject parentObject;

	public static void Initialize()
	{
		parentObject = GameObject.Find("_Civilians");
		
		if(parentObject == null)
		{
			parentObject = new GameObject("_Civilians");
		}
	}
}

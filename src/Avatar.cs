/*
 * A Destructible whose overridable DestoryObj destroys its entire GameObject.
 */
using UnityEngine;

public class Avatar : Destructible {
	
	public virtual void DestoryObj() {
		Destroy(gameObject);
	}
}

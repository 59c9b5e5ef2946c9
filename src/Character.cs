/*
 * Shows a turntable character that spins every frame while unlocked and swaps its material shader
 * between shaderBlack when locked and the diffuse shader otherwise.
 */
using UnityEngine;

public class Character : MonoBehaviour {

	[HideInInspector]public bool isLock;

	public MeshRenderer charMesh;

	/// <summary>
	/// The char key.
	/// </summary>
	public string id = "001";

	public string name = "Character";

	public string priceFormat = string.Empty;

	public Shader shaderBlack;
	
	Shader shaderNormal;

	float rotateSpeed = 1f;

    void Awake()
    {
		shaderNormal = Shader.Find ("Legacy Shaders/Diffuse");

        UpdateCharacter();
	

    }

	void Update() {
        if(isLock){
        }
        else
        {
			// SpeedUp sets the spin to 10 degrees per frame; it drops by 0.05 each frame, taking
			// about 180 frames to return to the resting 1.
			if(rotateSpeed > 1f){
				rotateSpeed -= 0.05f;
			}else{
				if(isLock){
					rotateSpeed = 1f;
				}else{
					rotateSpeed = 1f;
				}
			}
			transform.Rotate(Vector3.up,rotateSpeed);
		}
    }

	public void SpeedUp(){
		rotateSpeed = 10f;
	}

    public void UpdateCharacter()
    {
        if (charMesh == null)
        {
            return;
        }

        // Call this again after changing isLock, since the shader is chosen only here and in
        // Awake.
        if (isLock)
        {
			charMesh.material.shader = shaderBlack;
        }
        else
        {
			charMesh.material.shader = shaderNormal;
        }
    }
}

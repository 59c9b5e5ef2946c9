// Stand-in for the share kit's Diffusion script, written for this project: only a field type of
// SDKCombo, so an empty script.
using UnityEngine;

public class Diffusion : MonoBehaviour {
}

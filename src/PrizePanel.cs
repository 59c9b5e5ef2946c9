/*
 * An empty MonoBehaviour component that declares nothing at all.
 */
using UnityEngine;

public class PrizePanel : MonoBehaviour {
}

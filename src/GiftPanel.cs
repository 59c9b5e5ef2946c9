/*
 * An empty MonoBehaviour component with nothing defined in it.
 */
using UnityEngine;

public class GiftPanel : MonoBehaviour {
}

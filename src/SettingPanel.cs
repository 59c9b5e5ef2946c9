/*
 * An empty MonoBehaviour component, holding no fields or methods.
 */
using UnityEngine;

public class SettingPanel : MonoBehaviour {
}

/// <summary>
/// Ground styles; the value indexes the desert, grass and dark tile materials.
/// </summary>
public enum GameStyle {
	StyleDesert,
	StyleGrass,
	StyleDark
}

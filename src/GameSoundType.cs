/// <summary>
/// Kinds of one-shot sound, each of which plays its own clip through SoundManager.PlaySoundByType.
/// </summary>
public enum GameSoundType {
	PickUpCoin,
	PickUpHealth,
	PickUpPower,
	EnemyDie,
	UIGachaResult,
	UIGetWing,
	UIOpenGift,
	UIBanner,
	ClickButton,
	PlayerDie,
	UIButtonWrong,
	UIScrollTap
}

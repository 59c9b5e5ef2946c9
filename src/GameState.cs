/// <summary>
/// Phases of play: waiting at the menu, running, and failed.
/// </summary>
public enum GameState {
	GameReady,
	GameRun,
	GameFail
}

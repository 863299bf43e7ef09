/// <summary>
/// The game mode that the menus picked.
/// </summary>
public class GameModeManager
{
	public enum GameMode { QUICK_MATCH, TOURNAMENT, TRAINING }

	public static GameMode mode;
}

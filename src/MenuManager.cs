/// <summary>
/// The menu being shown, read by the menus to route their back and OK buttons.
/// </summary>
public class MenuManager
{
	public enum MenuState { MAIN_MENU, HEAD_MENU, VERSUS_MENU, CAREER_MENU, CUSTOMIZE_MENU, PLAYER_CUSTOM_MENU, PLAYER_POSTCUSTOM_MENU }

	public enum State { TRUE, FALSE }

	public static MenuState state;
	public static State subState = State.FALSE;
}

/// <summary>
/// The ad state that the ad manager is told to show.
/// </summary>
public class AdConstants
{
	public enum States { OnPause }

	public static States currentState;
}

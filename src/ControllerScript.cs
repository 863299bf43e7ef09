using UnityEngine;

/// <summary>
/// The teams of the match, the team table, the sprint flag and the snow setting, and the scene
/// loads that the menus and the HUD call.
/// </summary>
public class ControllerScript : MonoBehaviour
{
	public static int team1 = 1;
	public static int team2;
	public static string team1Name = "";
	public static bool sprintEnabled;

	// The world cup's teams by flag sprite name; index 0 is never picked.
	static string[] arrayOfTeams = { "FLAG", "USA", "BEL", "BRA", "ARG", "GER", "ESP", "NED", "FRA",
		"ENG", "ITA", "POR", "URU", "COL", "CHI", "MEX", "CRC", "SUI", "GRE", "CRO", "BIH", "RUS",
		"KOR", "JPN", "AUS", "IRN", "NGA", "GHA", "CIV", "CMR", "ALG", "ECU", "HON" };

	public static string[] getArrayOfTopPlayingTeamss = { "BRA", "GER", "ESP", "ARG", "NED" };

	public static string[] getArrayOfTeams()
	{
		return arrayOfTeams;
	}

	public static string getTeamNameInt(int index)
	{
		return arrayOfTeams[index];
	}

	public static void LoadMainMenuScene()
	{
		Application.LoadLevel("MainMenu");
	}

	public static void LoadTrainingScene()
	{
		Application.LoadLevel("Training");
	}

	public static bool isSnowOn()
	{
		return PlayerPrefs.GetInt("snow", 0) == 1;
	}

	public static void toggleSnowOnOff(bool on)
	{
		PlayerPrefs.SetInt("snow", on ? 1 : 0);
		PlayerPrefs.Save();
	}
}

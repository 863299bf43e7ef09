using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// The player's saved choices, coins and unlocked items, one PlayerPrefs key each and saved at each
/// set, and the tournaments' state.
/// </summary>
public class GameConstants
{
	public static int neededCoins;
	public static ArrayList wcPlayingTeams = new ArrayList();

	static void setString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.Save();
	}

	static void setInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public static void loadMySelectedTeam()
	{
		ControllerScript.team1 = PlayerPrefs.GetInt("team1", 1);
		ControllerScript.team1Name = PlayerPrefs.GetString("team1Name", "");
	}

	public static void saveMySelectedTeam()
	{
		PlayerPrefs.SetInt("team1", ControllerScript.team1);
		setString("team1Name", ControllerScript.team1Name);
	}

	// UserProfileData writes these two keys.
	public static string getPlayerName() { return PlayerPrefs.GetString("playerName", ""); }
	public static string getPlayerAge() { return PlayerPrefs.GetString("playerAge", ""); }

	public static int getCoins() { return PlayerPrefs.GetInt("coins", 0); }
	public static void updateCoins(int coins) { setInt("coins", coins); }

	public static bool isItemUnlocked(string key) { return PlayerPrefs.GetInt(key, 0) == 1; }
	public static void unlockItem(string key) { setInt(key, 1); }

	public static int loadPlayerShirt() { return PlayerPrefs.GetInt("playerShirt", 1); }
	public static int loadPlayerSkin() { return PlayerPrefs.GetInt("playerSkin", 1); }
	public static int loadPlayerShoes() { return PlayerPrefs.GetInt("playerShoes", 1); }
	public static void savePlayerShirt(int number) { setInt("playerShirt", number); }
	public static void savePlayerSkin(int number) { setInt("playerSkin", number); }
	public static void savePlayerShoes(int number) { setInt("playerShoes", number); }

	public static string getBeard() { return PlayerPrefs.GetString("beard", ""); }
	public static string getMoustache() { return PlayerPrefs.GetString("moustache", ""); }
	public static string getHair() { return PlayerPrefs.GetString("hair", ""); }
	public static string getGloves() { return PlayerPrefs.GetString("gloves", "1"); }
	public static string getShorts() { return PlayerPrefs.GetString("shorts", "1"); }
	public static string getSkin() { return PlayerPrefs.GetString("skin", "1"); }
	public static string getTattoo() { return PlayerPrefs.GetString("tattoo", ""); }
	public static void setBeard(string value) { setString("beard", value); }
	public static void setMoustache(string value) { setString("moustache", value); }
	public static void setHair(string value) { setString("hair", value); }
	public static void setGloves(string value) { setString("gloves", value); }
	public static void setShorts(string value) { setString("shorts", value); }
	public static void setSkin(string value) { setString("skin", value); }
	public static void setTattoo(string value) { setString("tattoo", value); }

	/// <summary>
	/// Ends the world cup: its teams are emptied and PlayerData's saved file is deleted.
	/// </summary>
	public static void wcQuitAndResetStaticVariables()
	{
		wcPlayingTeams.Clear();
		File.Delete(Application.persistentDataPath + "/playerData.dat");
	}

	// Sudden death keeps no state in these scripts.
	public static void SuddenDeathQuitAndResetStaticVariables() { }

	// The league keeps no state in these scripts.
	public static void leaguaeQuitAndResetStaticVariables() { }

	public static void resetTournaments()
	{
		wcQuitAndResetStaticVariables();
		SuddenDeathQuitAndResetStaticVariables();
		leaguaeQuitAndResetStaticVariables();
	}
}

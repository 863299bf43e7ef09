/*
 * Drives UserProfileData, which is reached through the customization menu's PlayerNameEditMenu.
 * The tests cover labels filled from saved prefs, team arrows that wrap and save on each click,
 * and where OK leads depending on the menu state once the tutorial is unlocked. They also cover
 * the prompts given when no team is saved. saveTeam writes the team's index and name together
 * before saving, so the two stay matched.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class ProfileTests : SceneTest
{
	static UserProfileData openProfile()
	{
		Scenes.menu();
		find<playerCustomizationSelectionmenu>().PlayerNameEditMenu();
		Host.Step(0.05f);
		return find<UserProfileData>();
	}

	static void saveTeam(int index)
	{
		ControllerScript.team1 = index;
		ControllerScript.team1Name = ControllerScript.getTeamNameInt(index);
		GameConstants.saveMySelectedTeam();
	}

	[Fact]
	public void OkWithANewTeamSavesTheProfileAndEndsTheWorldCup()
	{
		// The OK path removes the chosen team from this static array. The array is copied first
		// and put back in finally so that later tests see it unchanged.
		string[] top = (string[])ControllerScript.getArrayOfTopPlayingTeamss.Clone();
		try
		{
			PlayerPrefs.SetString("playerName", "Ana");
			PlayerPrefs.SetString("playerAge", "20");
			saveTeam(2);
			PlayerData.savePlayerData(new ArrayList { new tournamentTeam { name = "BEL" } });
			PlayerData.loadPlayerData();
			UserProfileData profile = openProfile();
			Assert.Equal("Ana", profile.nameLabel.text);
			Assert.Equal("20", profile.ageLabel.text);
			Assert.Equal("BEL", profile.team1Logo.spriteName);

			// Down from index 2 gives index 3, BRA. The country is chosen by setting the label
			// text and calling CountrySelect.
			profile.downArrowClicked();
			profile.countryLabel.text = "Brazil";
			profile.CountrySelect();
			profile.okBtnClicked();
			// Changing team on OK empties the World Cup list and deletes the saved playerData.dat
			// file.
			Assert.Empty(GameConstants.wcPlayingTeams);
			Assert.False(File.Exists(Application.persistentDataPath + "/playerData.dat"));
			Assert.Equal("Brazil", PlayerPrefs.GetString("playerCountry"));
			Assert.Equal(3, PlayerPrefs.GetInt("team1"));
			Assert.Equal("BRA", PlayerPrefs.GetString("team1Name"));
			Assert.DoesNotContain("BRA", ControllerScript.getArrayOfTopPlayingTeamss);
			Assert.Equal("updated", profile.status.text);
			// The status reads "updated" at once, but the menus swap only on the next frame.
			Host.Step(0.05f);
			Assert.NotNull(Scenes.named("PlayerCustomizationMenu"));
			Assert.Null(Scenes.named("PlayerProfileMenu"));
		}
		finally
		{
			ControllerScript.getArrayOfTopPlayingTeamss = top;
		}
	}

	[Fact]
	public void TeamArrowsWrapPastTheEndsAndSaveAtOnce()
	{
		int last = ControllerScript.getArrayOfTeams().Length - 1;
		saveTeam(last);
		UserProfileData profile = openProfile();
		// Down from the last team wraps to USA, and up from USA wraps back to the last team. Each
		// click is saved straight away.
		profile.downArrowClicked();
		Assert.Equal("USA", profile.team1Logo.spriteName);
		Assert.Equal("USA", PlayerPrefs.GetString("team1Name"));
		profile.upArrowClicked();
		Assert.Equal(ControllerScript.getTeamNameInt(last), profile.team1Logo.spriteName);
		Assert.Equal(ControllerScript.getTeamNameInt(last), PlayerPrefs.GetString("team1Name"));
	}

	[Theory]
	[InlineData(MenuManager.MenuState.HEAD_MENU, 0f, "MainMenu")]
	[InlineData(MenuManager.MenuState.PLAYER_CUSTOM_MENU, 0f, "PlayerCustomizationMenu")]
	[InlineData(MenuManager.MenuState.CAREER_MENU, 2f, "PlayerCustomizationMenu")]
	public void OkRoutesByTheMenuStateOnceTheTutorialIsUnlocked(MenuManager.MenuState state, float after, string menu)
	{
		PlayerPrefs.SetString("playerName", "Ana");
		GameConstants.unlockItem("Tutorial");
		UserProfileData profile = openProfile();
		MenuManager.state = state;
		profile.okBtnClicked();
		// Each row expects the profile menu to still be there 0.1 s before its delay ends and to
		// be replaced 0.1 s after. CAREER_MENU waits 2 s, the others 0 s, and HEAD_MENU goes to
		// MainMenu instead of PlayerCustomizationMenu.
		run(after - 0.1f);
		Assert.NotNull(Scenes.named("PlayerProfileMenu"));
		run(0.2f);
		Assert.NotNull(Scenes.named(menu));
		Assert.Null(Scenes.named("PlayerProfileMenu"));
	}

	[Fact]
	public void WithNoTeamItAsksForACountry()
	{
		UserProfileData profile = openProfile();
		// A first visit: no name, so no close button, and the team defaults to USA.
		Assert.Null(Scenes.named("CloseButton"));
		Assert.Equal("USA", PlayerPrefs.GetString("team1Name"));

		// With every pref deleted, OK finds no team. Its prompt has a trailing space, while the
		// back button's prompt does not.
		PlayerPrefs.DeleteAll();
		profile.okBtnClicked();
		Assert.Equal("select country ", profile.status.text);
		profile.backButtonClicked();
		Assert.Equal("select country", profile.status.text);
		profile.countryClicked();
		// The country button opens TeamSelectMenu in place of the profile menu after one frame.
		Host.Step(0.05f);
		Assert.NotNull(Scenes.named("TeamSelectMenu"));
		Assert.Null(Scenes.named("PlayerProfileMenu"));
	}
}

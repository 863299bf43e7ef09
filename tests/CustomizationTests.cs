/*
 * Drives playerCustomizationSelectionmenu in the menu scene. The tests cover what it shows on
 * opening, the team, shirt and skin arrows with their wrap-around, the hair sub-menu button, and
 * where the back button leads. openMenu runs one frame after building the scene, so the menu has
 * already started when it is found. Choices are stored through PlayerPrefs and GameConstants, so
 * the tests check the saved values as well as the widgets.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class CustomizationTests : SceneTest
{
	static playerCustomizationSelectionmenu openMenu()
	{
		Scenes.menu();
		Host.Step(0.05f);
		return find<playerCustomizationSelectionmenu>();
	}

	[Fact]
	public void ShowsNameAndTeamAndSavesBelgiumWhenNoneIsSaved()
	{
		// The shirt is saved before the menu opens, so the menu shows Shirt_3 when it starts. No
		// name or team is saved, which gives the "Name" placeholder and a BEL team that is then
		// written to PlayerPrefs.
		GameConstants.savePlayerShirt(3);
		playerCustomizationSelectionmenu menu = openMenu();
		Assert.Equal("Name", menu.playerName.text);
		Assert.Equal("BEL", menu.team1Logo.spriteName);
		Assert.Equal("BEL", PlayerPrefs.GetString("team1Name"));
		Assert.Equal("Shirt_3", menu.playerShirt.mainTexture.name);
		Assert.Equal(MenuManager.MenuState.PLAYER_CUSTOM_MENU, MenuManager.state);
	}

	[Fact]
	public void TeamArrowsWrapSaveAndResetTheTournaments()
	{
		playerCustomizationSelectionmenu menu = openMenu();
		// A team is added to the World Cup list here so the next assertion can show that changing
		// team empties it.
		GameConstants.wcPlayingTeams.Add(new tournamentTeam { name = "USA" });
		int last = ControllerScript.getArrayOfTeams().Length - 1;
		menu.upTeamClicked();
		Assert.Equal(ControllerScript.getTeamNameInt(last), menu.team1Logo.spriteName);
		Assert.Equal(last, PlayerPrefs.GetInt("team1"));
		Assert.Empty(GameConstants.wcPlayingTeams);
		// Stepping down from the last index wraps to index 1, named USA, not to index 0.
		menu.downTeamClicked();
		Assert.Equal("USA", PlayerPrefs.GetString("team1Name"));
		Assert.Equal(1, ControllerScript.team1);
	}

	[Fact]
	public void ShirtAndSkinStepOnFromTheirOwnSavedNumbersAndWrap()
	{
		GameConstants.savePlayerShirt(4);
		playerCustomizationSelectionmenu menu = openMenu();
		// Shirts run 1 to 5: up from 4 gives 5, the next up wraps to 1, and down from 1 wraps back
		// to 5. Each step is saved at once.
		menu.shirtUpButtonClick();
		Assert.Equal("Shirt_5", menu.playerShirt.mainTexture.name);
		menu.shirtUpButtonClick();
		Assert.Equal("Shirt_1", menu.playerShirt.mainTexture.name);
		Assert.Equal(1, GameConstants.loadPlayerShirt());
		// The skin keeps its own saved number, separate from the shirt's, so its up step gives 2.
		menu.skinUpButtonClick();
		Assert.Equal(2, GameConstants.loadPlayerSkin());
		menu.shirtDownButtonClick();
		Assert.Equal(5, GameConstants.loadPlayerShirt());
	}

	[Fact]
	public void SubMenuButtonOpensTheSubMenuInItsState()
	{
		openMenu().selectHairStyleMenu();
		// The sub-menu state changes straight away, but the menus are swapped only when the next
		// frame runs.
		Assert.Equal(editPlayerMenuListener.customPlayerMenuState.HAIR_MENU, editPlayerMenuListener.customMenuState);
		Host.Step(0.05f);
		Assert.NotNull(Scenes.named("PostCustomizationMenu"));
		Assert.NotNull(Scenes.named("HairsPack"));
		Assert.Null(Scenes.named("PlayerCustomizationMenu"));
	}

	[Theory]
	[InlineData(MenuManager.State.TRUE, GameModeManager.GameMode.TOURNAMENT, "MainMenu", MenuManager.MenuState.VERSUS_MENU)]
	[InlineData(MenuManager.State.FALSE, GameModeManager.GameMode.TOURNAMENT, "", MenuManager.MenuState.CAREER_MENU)]
	[InlineData(MenuManager.State.FALSE, GameModeManager.GameMode.TRAINING, "Training", MenuManager.MenuState.PLAYER_CUSTOM_MENU)]
	public void BackRoutesBySubStateThenGameMode(MenuManager.State subState, GameModeManager.GameMode mode, string level, MenuManager.MenuState state)
	{
		playerCustomizationSelectionmenu menu = openMenu();
		MenuManager.subState = subState;
		GameModeManager.mode = mode;
		// Clearing the level name means an empty value after the click shows that no level was
		// loaded.
		Application.loadedLevelName = "";
		// A subState of TRUE goes to MainMenu in the versus state whatever the mode. With FALSE, a
		// tournament stays in this scene and opens CareerMenu, while training loads Training and
		// keeps the customization state.
		menu.backButtonClicked();
		Host.Step(0.05f);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(state, MenuManager.state);
		Assert.Equal(level == "", Scenes.named("CareerMenu") != null);
	}
}

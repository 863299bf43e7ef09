/*
 * Checks the match scene's decorations and HUD. These cover the ad board's texture offset, crowd
 * dancers that all play one shared clip, and the score and team labels. They also cover the goal
 * overlay, which is refilled each time it is enabled, and the pause button, which is ignored while
 * timeScale is 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests : SceneTest
{
	[Fact]
	public void AdBoardScrollsBySpeedTimesTime()
	{
		Scenes.match();
		Scroll scroll = find<Scroll>();
		// Five frames of 0.25 s add up to 1.25 s, but the expected offset uses 1.0, the time of
		// the first four frames only.
		for (int frame = 0; frame < 5; frame++) Host.Step(0.25f);
		// The offset is set before this frame's time is taken off.
		Assert.Equal(-scroll.speed * 1.0f, scroll._mat.GetTextureOffset("_MainTex").x, 4);
	}

	[Fact]
	public void CrowdDancesOneOfThreeClipsInStep()
	{
		Scenes.match();
		DancingGirlsManager crowd = find<DancingGirlsManager>();
		HashSet<string> clips = new HashSet<string>();
		for (int round = 0; round < 60; round++)
		{
			if (round > 0) crowd.startDancing();
			// Single throws unless exactly one of the three clips is playing on the first dancer.
			// Every other dancer must then be playing that same clip.
			string clip = new[] { "dance_1", "dance_2", "dance_3" }.Single(c => crowd.transform.GetChild(0).GetComponent<Animation>().IsPlaying(c));
			for (int i = 0; i < crowd.transform.childCount; i++) Assert.True(crowd.transform.GetChild(i).GetComponent<Animation>().IsPlaying(clip));
			clips.Add(clip);
		}
		// Over 60 rounds of startDancing, each of the three clips must turn up at least once.
		Assert.Equal(3, clips.Count);
	}

	[Fact]
	public void ScoreShowsLocalThenVisiting()
	{
		Scenes.match();
		CoreGame game = find<CoreGame>();
		game.score_local = 2;
		game.score_visiting = 1;
		Host.Step(0.05f);
		Assert.Equal("2 - 1", named<UILabel>("Score").text);
	}

	[Fact]
	public void GoalOverlayShowsCountryGoalsAndFlagAtEachEnable()
	{
		Scenes.match();
		GameObject overlay = Scenes.named("GoalHud");
		foreach (string[] goal in new[] { new[] { "Brazil", "2", "BRA" }, new[] { "Germany", "3", "GER" } })
		{
			// The overlay is switched off first so that the next SetActive(true) is a fresh
			// enable, which reads the static values just set.
			overlay.SetActive(false);
			GoalHud.countryName = goal[0];
			GoalHud.totalGoals = goal[1];
			GoalHud.flag = goal[2];
			overlay.SetActive(true);
			Assert.Equal(goal[0], named<UILabel>("CountryName").text);
			Assert.Equal(goal[1], named<UILabel>("TotalGoals").text);
			Assert.Equal(goal[2], named<UISprite>("CountryFlag").spriteName);
		}
	}

	[Fact]
	public void HudNamesTheTeamsAndPauseButtonOpensThePauseMenu()
	{
		ControllerScript.team1Name = "USA";
		// Team 1 is given by name and team 2 by index; index 3 is expected to show as BRA.
		ControllerScript.team2 = 3;
		Scenes.match();
		Host.Step(0.05f);
		Assert.Equal("USA", named<UILabel>("Team1Name").text);
		Assert.Equal("BRA", named<UILabel>("Team2Name").text);

		AdManager ads = find<AdManager>();
		// The state starts at a value that is not a named member, so the check afterwards proves
		// the click set OnPause.
		ads.state = (AdConstants.States)99;
		Scenes.named("PauseButton").SendMessage("OnClick");
		Assert.NotNull(Scenes.named("PauseMenu"));
		Assert.Equal(AdConstants.States.OnPause, ads.state);
	}

	[Fact]
	public void PauseButtonDoesNothingWhilePaused()
	{
		Scenes.match();
		// With timeScale at 0, neither the button's OnClick message nor a direct listener call
		// opens the pause menu.
		Time.timeScale = 0;
		Scenes.named("PauseButton").SendMessage("OnClick");
		find<HudButtonListener>().pauseButtonClicked();
		Assert.Null(Scenes.named("PauseMenu"));
	}
}

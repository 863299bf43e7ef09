/*
 * Round-trips the World Cup team list through PlayerData's save and load, keeping the order. A
 * load with nothing saved must leave GameConstants.wcPlayingTeams as the very same list object.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class PlayerDataTests : SceneTest
{
	[Fact]
	public void SavedWorldCupTeamsLoadBackInOrder()
	{
		PlayerData.savePlayerData(new ArrayList { new tournamentTeam { name = "BRA" }, new tournamentTeam { name = "GER" } });
		PlayerData.loadPlayerData();
		Assert.Equal(new[] { "BRA", "GER" }, new[] { ((tournamentTeam)GameConstants.wcPlayingTeams[0]).name, ((tournamentTeam)GameConstants.wcPlayingTeams[1]).name });
		Assert.Equal(2, GameConstants.wcPlayingTeams.Count);
	}

	[Fact]
	public void WithNoSavedFileTheTeamsStayAsTheyWere()
	{
		ArrayList teams = new ArrayList { new tournamentTeam { name = "ARG" } };
		GameConstants.wcPlayingTeams = teams;
		PlayerData.loadPlayerData();
		// Assert.Same checks that it is the same list object, not just an equal one.
		Assert.Same(teams, GameConstants.wcPlayingTeams);
		Assert.Single(teams);
	}
}

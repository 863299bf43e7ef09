/// <summary>
/// A world cup team, saved with the world cup by PlayerData.
/// </summary>
[System.Serializable]
public class tournamentTeam
{
	public string name;
}

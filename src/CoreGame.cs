using UnityEngine;

/// <summary>
/// The match's state, score and players, on the match camera; the match rules that change them
/// are not part of these scripts.
/// </summary>
public class CoreGame : MonoBehaviour
{
	public enum InGameState
	{
		PLAYING,
		GOAL_KICK_RUNNING,
		GOAL_KICK_KICKING,
		GOAL_KICK,
		PREPARE_TO_KICK_OFF,
		KICK_OFF,
		START_TIME,
		BREAK_TIME,
		CORNER_CHASING,
		CORNER_DOING,
		THROW_IN_CHASING,
		THROW_IN_DOING,
		GOAL
	}

	public InGameState state;
	public int score_local;
	public int score_visiting;
	public GameObject candidateToThrowIn;
	public bool isHalfTime;
	public bool scoredbyvisiting;
	public GameObject[] players;
	public GameObject[] opponents;
	public Renderer ownGoalieMesh;
	public Renderer opponentGoalieMesh;

	public InGameState GetState()
	{
		return state;
	}
}

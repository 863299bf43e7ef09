/*
 * Checks where Camera_Script puts the camera after a single 0.05-second frame in each match state,
 * and which objects it hides for a goal shot. match() builds the match scene, finds the camera,
 * game, ball, Player and Opponent, and forces the game state before any frame runs. The training
 * test builds its own scene instead. at() compares each axis rounded to three decimals, so small
 * float drift does not fail a test.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
	Camera_Script camera;
	CoreGame game;
	Ball ball;
	GameObject player, opponent;

	void match(CoreGame.InGameState state)
	{
		Scenes.match();
		camera = find<Camera_Script>();
		game = find<CoreGame>();
		ball = find<Ball>();
		player = Scenes.named("Player");
		opponent = Scenes.named("Opponent");
		// The state is set after the scene is built but before Host.Step, so the first frame the
		// camera sees already runs in it.
		game.state = state;
	}

	static void at(float x, float y, float z, Vector3 position)
	{
		Assert.Equal(x, position.x, 3);
		Assert.Equal(y, position.y, 3);
		Assert.Equal(z, position.z, 3);
	}

	[Fact]
	public void PlayFollowsTheOwnerClosely()
	{
		match(CoreGame.InGameState.PLAYING);
		ball.owner = player;
		// The target works out to (0, 7, -17), so y = 8 + 0.7 × (7 − 8) = 7.3 and z = −15 + 0.7 ×
		// (−17 + 15) = −16.4.
		Host.Step(0.05f);
		// From (0, 8, -15) toward the owner (0, 0, -5) plus the offset and 3 up: 70% of the way.
		at(0, 7.3f, -16.4f, camera.transform.position);
		Assert.False(Scenes.named("Camera1").activeSelf);
	}

	[Theory]
	[InlineData(CoreGame.InGameState.KICK_OFF, 7.965f)]
	[InlineData(CoreGame.InGameState.BREAK_TIME, 7.755f)]
	public void ALooseBallIsFollowedSlowly(CoreGame.InGameState state, float y)
	{
		match(state);
		// With the target z at −12, z = −15 + 0.07 × 3 = −14.79. For y, the kick-off target is
		// 7.5, giving 8 − 0.07 × 0.5 = 7.965; the break-time target is 4.5, giving 8 − 0.07 × 3.5
		// = 7.755.
		Host.Step(0.05f);
		// Toward the ball (0, 0.5, 0) plus the offset, 3 higher in play than at break time: 7%.
		at(0, y, -14.79f, camera.transform.position);
	}

	[Theory]
	[InlineData(CoreGame.InGameState.CORNER_DOING, -6.5f, 2.3f)]
	[InlineData(CoreGame.InGameState.THROW_IN_CHASING, -10f, 3f)]
	public void SetPiecesAreFramedBehindTheTaker(CoreGame.InGameState state, float back, float up)
	{
		match(state);
		// Turning the taker 90 degrees about y makes it face +x, so "behind" it lies along −x. The
		// expected x is −6.5 or −10, at the taker's own z of −5, and it is reached within the one
		// frame.
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		// Both rows, the corner included, read the taker from candidateToThrowIn.
		game.candidateToThrowIn = player;
		Host.Step(0.05f);
		at(back, up, -5, camera.transform.position);
	}

	[Fact]
	public void GoalKickClosesOnTheKeeperWithTheBall()
	{
		match(CoreGame.InGameState.GOAL_KICK);
		ball.owner = Scenes.named("GoalKeeper");
		Host.Step(0.05f);
		// 75% of the way from (0, 8, -15) to 15 behind and 4 above the keeper at (0, 0, -50).
		at(0, 5, -52.5f, camera.transform.position);
	}

	[Fact]
	public void GoalShotShowsOnlyTheScorer()
	{
		match(CoreGame.InGameState.GOAL);
		ball.lastBallOwner = player;
		Host.Step(0.05f);
		// The goal shot sits at (0, 2, 1). Only the scorer stays active, and both goalie meshes
		// are switched off.
		at(0, 2, 1, camera.transform.position);
		Assert.True(player.activeSelf);
		Assert.False(opponent.activeSelf);
		Assert.False(game.ownGoalieMesh.enabled);
		Assert.False(game.opponentGoalieMesh.enabled);
	}

	[Theory]
	[InlineData(true, "Opponent", 11)]
	[InlineData(false, "Player", 1)]
	public void AKeepersGoalIsCreditedToTheScoringSide(bool byVisiting, string scorer, float z)
	{
		match(CoreGame.InGameState.GOAL);
		game.scoredbyvisiting = byVisiting;
		ball.lastBallOwner = Scenes.named("GoalKeeper_opponent");
		// With the keeper as last owner, lastBallOwner is expected to become the scoring side's
		// player: Opponent when the visitors scored, Player otherwise. The camera z for the two
		// cases is 11 and 1, and Opponent stays active in both.
		Host.Step(0.05f);
		Assert.Equal(scorer, ball.lastBallOwner.name);
		at(0, 2.5f, z, camera.transform.position);
		Assert.True(opponent.activeSelf);
	}

	[Fact]
	public void TrainingFollowsWithoutTheLift()
	{
		Scenes.training();
		camera = find<Camera_Script>();
		find<Ball>().owner = Scenes.named("Player");
		Host.Step(0.05f);
		// The z is the same as in the match-play case, but y is 2.1 lower.
		at(0, 5.2f, -16.4f, camera.transform.position);
	}
}

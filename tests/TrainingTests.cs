/*
 * Plays the training scene through PlayerTrainingManager's tutorial states by setting the ball's
 * owner, pressing HUD buttons and letting game time pass. After each step it checks both the
 * static state and the Message label. Timings rest on run stepping 0.05 s frames, so run(1.1f) is
 * 22 frames. The last test checks that only the first PlayerTrainingManager is kept in the static
 * instance.
 */
using UnityEngine;
using Xunit;

public class TrainingTests : SceneTest
{
	static void shows(PlayerTrainingManager.TutorialState state, string message)
	{
		Assert.Equal(state, PlayerTrainingManager.state);
		Assert.Equal(message, Scenes.named("Message").GetComponent<UILabel>().text);
	}

	[Fact]
	public void TutorialWalksThroughCollectPassShootAndSprint()
	{
		Scenes.training();
		HudButtonListener buttons = find<HudButtonListener>();
		run(1.1f);
		shows(PlayerTrainingManager.TutorialState.NO_OWNER, "control your player with joystick");
		// Giving the ball an owner is what moves NO_OWNER to OWNER within one frame.
		find<Ball>().owner = Scenes.named("Player");
		Host.Step(0.05f);
		shows(PlayerTrainingManager.TutorialState.OWNER, "Great!!!");
		run(1.1f);
		shows(PlayerTrainingManager.TutorialState.PASS, "give pass to other player");
		buttons.passButtonPressed();
		buttons.passButtonReleased();
		run(2.1f);
		shows(PlayerTrainingManager.TutorialState.PASS_PERFORMED, "Great!!!");
		run(1.1f);
		shows(PlayerTrainingManager.TutorialState.SHOOT, "go inside Defensive End (DE) & shoot the ball");
		buttons.kickButtonPressed();
		buttons.kickButtonReleased();
		Host.Step(0.05f);
		shows(PlayerTrainingManager.TutorialState.SHOOT_PERFORMED, "Great!!!");
		run(1.1f);
		shows(PlayerTrainingManager.TutorialState.SPRINT, "press sprint button while running");
		buttons.sprintButtonPressed();
		buttons.sprintButtonReleased();
		run(0.6f);
		shows(PlayerTrainingManager.TutorialState.FINISHED, "do more practice and be the best footfaller");
	}

	[Fact]
	public void APassIsJudgedTwoSecondsAfterReleaseAndOnlyWithAnOwner()
	{
		Scenes.training();
		HudButtonListener buttons = find<HudButtonListener>();
		Ball ball = find<Ball>();
		run(1.1f);
		// callPass enters the pass step directly, but this release comes with no ball owner, so
		// 2.1 s later the state has not moved.
		PlayerTrainingManager.instance.callPass();
		buttons.passButtonReleased();
		run(2.1f);
		Assert.Equal(PlayerTrainingManager.TutorialState.PASS, PlayerTrainingManager.state);

		ball.owner = Scenes.named("Player");
		buttons.passButtonReleased();
		// At 1.9 s (38 frames) after a release with an owner the state is still PASS; after 0.2 s
		// more, 2.1 s in all, it becomes PASS_PERFORMED.
		run(1.9f);
		Assert.Equal(PlayerTrainingManager.TutorialState.PASS, PlayerTrainingManager.state);
		run(0.2f);
		Assert.Equal(PlayerTrainingManager.TutorialState.PASS_PERFORMED, PlayerTrainingManager.state);
	}

	[Fact]
	public void ShootArrowShowsUntilTheOwnerReachesTheGoal()
	{
		Scenes.training();
		Ball ball = find<Ball>();
		GameObject player = Scenes.named("Player");
		ball.owner = player;
		PlayerTrainingManager.instance.callShoot();
		Host.Step(0.05f);
		Assert.True(Scenes.named("ShootArrow").activeSelf);
		// Moving the owner to z = -39.8 hides the arrow on the next frame.
		player.transform.position = new Vector3(0, 0, -39.8f);
		Host.Step(0.05f);
		Assert.False(Scenes.named("ShootArrow").activeSelf);
	}

	[Fact]
	public void ASecondTutorialIsDestroyed()
	{
		Scenes.training();
		PlayerTrainingManager first = PlayerTrainingManager.instance;
		GameObject second = new GameObject("Tutorial2");
		// This second manager is destroyed within one frame while instance still holds the first;
		// a destroyed Unity object tests false, which the last assert relies on.
		second.AddComponent<PlayerTrainingManager>();
		Host.Step(0.05f);
		Assert.Same(first, PlayerTrainingManager.instance);
		Assert.False(second);
	}
}

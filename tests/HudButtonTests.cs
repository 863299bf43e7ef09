/*
 * Exercises HudButtonListener in the match and training scenes. The pass and kick buttons set
 * flags on Ball, and pause opens PauseMenu only in a match. Other tests cover the sprint meter's
 * fill, stop and drain, the snow switch kept in step with its saved setting, and the notification
 * and replay buttons that hide after a time. Host.Step runs one frame of the given length, and
 * run() advances time across frames.
 */
using UnityEngine;
using Xunit;

public class HudButtonTests : SceneTest
{
	[Fact]
	public void ButtonsReachTheBallAndPauseOpensTheMenu()
	{
		Scenes.match();
		HudButtonListener buttons = find<HudButtonListener>();
		Ball ball = find<Ball>();
		buttons.passButtonPressed();
		Assert.True(ball.pressiPhonePassButton);
		buttons.passButtonReleased();
		Assert.False(ball.pressiPhonePassButton);
		buttons.kickButtonPressed();
		Assert.True(ball.pressiPhoneShootButton);
		// Releasing kick also sets ShootButtonEnded; releasing pass only clears its own flag.
		buttons.kickButtonReleased();
		Assert.False(ball.pressiPhoneShootButton);
		Assert.True(ball.pressiPhoneShootButtonEnded);

		buttons.pauseButtonClicked();
		Assert.NotNull(Scenes.named("PauseMenu"));
	}

	[Fact]
	public void PauseOutsideTheMatchGoesToTheMainMenu()
	{
		Scenes.training();
		// Outside a match, pause loads MainMenu straight away and creates no PauseMenu.
		find<HudButtonListener>().pauseButtonClicked();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		Assert.Null(Scenes.named("PauseMenu"));
	}

	[Fact]
	public void SprintMeterFillsStopsAtDurationAndDrainsBeforeANewSprint()
	{
		Scenes.match();
		HudButtonListener buttons = find<HudButtonListener>();
		UISlider slider = named<UISlider>("SprintSlider");
		buttons.sprintButtonPressed();
		Host.Step(0.5f);
		Host.Step(0.5f);
		// After two half-second frames of sprinting, the meter reads 0.7.
		Assert.Equal(0.7f, slider.value, 4);
		Assert.True(ControllerScript.sprintEnabled);

		// 105 passes the duration of 100: the sprint stops and the meter drains in that frame.
		for (int frame = 0; frame < 5; frame++) Host.Step(0.5f);
		Assert.Equal(0.05f, slider.value, 4);
		Assert.False(ControllerScript.sprintEnabled);

		// Pressing again just after the stop moves the meter from 0.05 to 0.15, but sprint stays
		// off.
		buttons.sprintButtonPressed();
		Host.Step(0.5f);
		Assert.Equal(0.15f, slider.value, 4);
		Assert.False(ControllerScript.sprintEnabled);

		for (int frame = 0; frame < 8; frame++) Host.Step(0.5f);
		// After eight more frames, one press is still refused. A second press then starts sprint,
		// with the meter at 0.9.
		buttons.sprintButtonPressed();
		Host.Step(0.5f);
		Assert.False(ControllerScript.sprintEnabled);
		buttons.sprintButtonPressed();
		Host.Step(0.5f);
		Assert.Equal(0.9f, slider.value, 4);
		Assert.True(ControllerScript.sprintEnabled);
	}

	[Fact]
	public void SnowFollowsTheSavedSettingAndTheSwitch()
	{
		// The setting is saved before the scene is built, so the Snow object shows it after the
		// first frame.
		ControllerScript.toggleSnowOnOff(true);
		Scenes.match();
		Host.Step(0.05f);
		GameObject snow = Scenes.named("Snow");
		Assert.True(snow.activeSelf);
		find<HudButtonListener>().snowSwitch();
		Assert.False(snow.activeSelf);
		Assert.False(ControllerScript.isSnowOn());
		find<HudButtonListener>().snowSwitch();
		Assert.True(snow.activeSelf);
		Assert.True(ControllerScript.isSnowOn());
	}

	[Fact]
	public void NotificationReplayAndJoystickButtonsShowAndHide()
	{
		Scenes.match();
		HudButtonListener buttons = find<HudButtonListener>();
		Host.Step(0.05f);
		buttons.showNotificationLabelForText("Goal!", 1);
		GameObject notification = Scenes.named("Notification");
		Assert.True(notification.activeSelf);
		Assert.Equal("Goal!", notification.GetComponent<UILabel>().text);
		// The label was shown with a duration argument of 1 and is expected to be hidden by 2.3
		// seconds later.
		run(2.3f);
		Assert.False(notification.activeSelf);

		buttons.showReplayButton();
		GameObject replay = Scenes.named("ReplayButton");
		// The replay button is still shown at 6.9 seconds and hidden by 7.1.
		run(6.9f);
		Assert.True(replay.activeSelf);
		run(0.2f);
		Assert.False(replay.activeSelf);
		int shown = ReplayManager.shown;
		// Each call to showEveryplayReplay adds exactly one to ReplayManager.shown.
		buttons.showEveryplayReplay();
		Assert.Equal(shown + 1, ReplayManager.shown);

		buttons.joystickDummyButtonClicked();
		Assert.False(Scenes.named("JoystickDummyButton").activeSelf);
	}
}

/*
 * Handles the in-match HUD buttons. The pass and kick buttons only set flags on the Ball, while
 * sprint uses a counter that fills while held and drains when released, which drives the slider
 * and ControllerScript.sprintEnabled each frame. In training mode, releasing pass or sprint
 * reports progress to PlayerTrainingManager. It also runs the notification label animation, the
 * snow toggle and the timed replay button.
 */
using System;
using UnityEngine;

public class HudButtonListener : MonoBehaviour {

	public Ball sphere;
	public UILabel perfectSnatchCounterLabel;
	public UISlider sprintSlider;
	/// <summary>
	/// Counter value at which a held sprint cuts off; the slider math below divides by a fixed 100,
	/// which matches this default.
	/// </summary>
	public float sprintDuration = 100;
	public UISprite sprintButton;
	public UISprite goldenShoeButton;
	public GameObject snowFactor;//To Snow Falling in InGame
	public UISprite everyplayReplayButton;
	public UILabel notificationLabel;
	public GameObject joystickDummyButton;

	/// <summary>
	/// Sprint fatigue, where 0 is fully rested; it rises while sprinting and falls otherwise.
	/// </summary>
	private float sprintCounter = 0;
	private bool isSprintButtonPressed = false;

	public HudButtonListener()
	{
		
	}
	//BACK BUTTON
	public void pauseButtonClicked()
	{
		// A zero timeScale means the game is already paused, so a second press does nothing.
		if(Time.timeScale>0){
			

			// Only the match scene gets the pause overlay; from any other scene the button returns
			// to the main menu.
			if(Application.loadedLevelName.Equals("Football_Match"))
			{
				Instantiate(Resources.Load("SubMenus/PauseMenu"));

			}else{
				MenuManager.state = MenuManager.MenuState.MAIN_MENU;
				ControllerScript.LoadMainMenuScene();
			}


		    // The ad manager lives on the object tagged UI, and when that object exists it is told
		    // the game is paused.
		    GameObject ui = GameObject.FindGameObjectWithTag("UI");
            if (ui != null)
            {
                AdConstants.currentState = AdConstants.States.OnPause;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }
		}
	}
	public void passButtonPressed()
	{
		
		sphere.GetComponent<Ball>().pressiPhonePassButton = true;
	}
	public void passButtonReleased()
	{
		sphere.GetComponent<Ball>().pressiPhonePassButton = false;
		if (GameModeManager.mode == GameModeManager.GameMode.TRAINING)
		{
			// Two seconds after the pass is released, checkForSuccessfulPass looks at whether
			// someone holds the ball.
			Invoke("checkForSuccessfulPass", 2.0f);
			
		}
	}
	public void kickButtonPressed()
	{
		sphere.GetComponent<Ball>().pressiPhoneShootButton = true;
	}
	public void kickButtonReleased()
	{
		sphere.GetComponent<Ball>().pressiPhoneShootButton = false;
		sphere.GetComponent<Ball>().pressiPhoneShootButtonEnded = true;
	}
	//To show notification while playing game
	public void showNotificationLabelForText(string text, float animationDuration)
	{
		notificationLabel.gameObject.SetActive(true);
		notificationLabel.text = text;
		// Scales the label up, then shrinks and hides it a second later; ignoretimescale lets it
		// animate while the game is paused.
		iTween.ScaleTo(notificationLabel.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", animationDuration,"oncomplete","hideNotificationLabel","oncompletetarget",gameObject,"ignoretimescale",true));
		
	}
	//To hide notification while playing game
	public void hideNotificationLabel()
	{
		// Waits 1 second, shrinks over 0.2 seconds, then calls deactivateNotificationLabel on this
		// object.
		iTween.ScaleTo(notificationLabel.gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "Time", 0.2f,"ignoretimescale",true,"delay",1.0f,"oncomplete","deactivateNotificationLabel","oncompletetarget",gameObject));
	}
	//Deactivates the notification once it has shrunk
	void deactivateNotificationLabel()
	{
		notificationLabel.gameObject.SetActive(false);
	}
	public void sprintButtonPressed()
	{
		// Sprint can only restart once the counter has drained back to zero.
		if(sprintCounter <= 0)
		{
			isSprintButtonPressed = true;
		}
	}

	public void sprintButtonReleased()
	{
		isSprintButtonPressed = false;

		if((GameModeManager.mode == GameModeManager.GameMode.TRAINING))
		{
			if(PlayerTrainingManager.instance!=null)
			{
				if(PlayerTrainingManager.state == PlayerTrainingManager.TutorialState.SPRINT)
				{
					// Releasing the sprint button during the SPRINT tutorial step completes that
					// step.
					PlayerTrainingManager.instance.SprintCompleted();
				}
			}	
		}
	}

	void Start () {
		// Snow visibility follows the saved setting at scene start.
		if(ControllerScript.isSnowOn())
		{
			snowFactor.SetActive(true);
		}
		else{
			snowFactor.SetActive(false);
		}


 	}
	void checkForSuccessfulPass()
	{
		if(GameModeManager.mode == GameModeManager.GameMode.TRAINING)
		{
			if(PlayerTrainingManager.instance!=null)
			{
				// The pass counts as done if the ball has any owner two seconds after release.
				if(PlayerTrainingManager.state == PlayerTrainingManager.TutorialState.PASS && sphere.owner != null)
				{
					PlayerTrainingManager.instance.PassCompleted();
				}
			}
		}
	}
	void Update () 
	{
		//To Use Sprint Button Functionality
		if(sprintCounter <= sprintDuration)
		{	
			if(isSprintButtonPressed == true)
			{
				sprintCounter += 30 * Time.deltaTime;	
				ControllerScript.sprintEnabled = true;
			}

		}
		if(sprintCounter >= sprintDuration)
		{
			isSprintButtonPressed = false;
		}
		if(sprintCounter>0)
		{
			if(isSprintButtonPressed == false)
			{
				sprintCounter -= 20 * Time.deltaTime;
				ControllerScript.sprintEnabled = false;
			}
		}
		// The slider shows remaining stamina: a counter of 0 gives 1, and 50 gives 0.5.
		sprintSlider.value = 1 - (sprintCounter/100);
	}
	public void showEveryplayReplay()
	{
		ReplayManager.show();
	}
	public void hideReplayButton()
	{
		everyplayReplayButton.gameObject.SetActive(false);
	}
	public void joystickDummyButtonClicked()
	{
		joystickDummyButton.SetActive(false);
	}
	public void snowSwitch()
	{
		// Flips based on current visibility and stores the new setting through ControllerScript.
		if(snowFactor.activeInHierarchy == true)
		{
			snowFactor.SetActive (false);
			ControllerScript.toggleSnowOnOff(false);
		}
		else{
			
			snowFactor.SetActive (true);
			ControllerScript.toggleSnowOnOff(true);
		}



	}
	public void showReplayButton()
	{
		everyplayReplayButton.gameObject.SetActive(true); // 1st diable in prefab
		// The button hides itself 7 seconds after appearing.
		Invoke("hideReplayButton" , 7.0f );
	}
}

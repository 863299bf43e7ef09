using UnityEngine;

/// <summary>
/// The ball: its owner, the last owner and the button presses that reach it. In training it hands
/// the play on to the tutorial.
/// </summary>
public class Ball : MonoBehaviour
{
	public GameObject owner;
	public GameObject lastBallOwner;
	public bool pressiPhonePassButton;
	public bool pressiPhoneShootButton;
	public bool pressiPhoneShootButtonEnded;
	public float fVertical;

	void Update ()
	{
		if (owner != null)
		{
			lastBallOwner = owner;
		}
		if (GameModeManager.mode == GameModeManager.GameMode.TRAINING && PlayerTrainingManager.instance != null)
		{
			if (owner != null && PlayerTrainingManager.state == PlayerTrainingManager.TutorialState.NO_OWNER)
			{
				PlayerTrainingManager.instance.collectedBall();
			}
			if (pressiPhoneShootButtonEnded && PlayerTrainingManager.state == PlayerTrainingManager.TutorialState.SHOOT)
			{
				pressiPhoneShootButtonEnded = false;
				PlayerTrainingManager.instance.ShootCompleted();
			}
		}
	}
}

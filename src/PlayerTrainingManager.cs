/*
 * Runs a step-by-step training tutorial in a fixed order: collect the ball, pass, shoot, sprint,
 * finished. Each call method sets the static state, shows that step's buttons and prompt. Each
 * Completed method shows praise and uses Invoke to start the next step after a short delay. The
 * Completed methods are public entry points that nothing in this class calls. Every prompt change
 * also sets the text as the label's UILocalize key and reloads the current language, so the label
 * is localized under that key.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.SceneManagement;

public class PlayerTrainingManager : MonoBehaviour {
	
	
	public UILabel message;
	GameObject goalCube;
	Ball ball;
	public GameObject arrow;
	public GameObject shootArrow;
	public bool isShootSuccessful;
	public GameObject passButton;
	public GameObject shootButton;
	public GameObject sprintButton;
	public GameObject joystickButton;
	public GameObject exitButton;
	
	public enum TutorialState {NO_OWNER,OWNER,
							PASS,PASS_PERFORMED,
							SHOOT,SHOOT_PERFORMED,
							SPRINT,
							CAMERA,REPLAYS,FINISHED};
	/// <summary>
	/// Static, so it outlives this instance and is read through the type. It holds NO_OWNER, the
	/// enum's default value, before callCollectBall sets it.
	/// </summary>
	public static TutorialState state;
	static PlayerTrainingManager tInstance = null;
	public static PlayerTrainingManager instance{
		get { return tInstance; }
	}
	
	public void Awake(){
		// The first instance becomes the singleton. A later duplicate destroys its GameObject, but
		// the rest of its Awake still runs.
		if (tInstance == null) {
				tInstance = this;
		} else {
				Debug.Log ("DESTROY");
				Destroy (gameObject);
		}
		
		// If no object is tagged "Ball", GetComponent is called on null and throws.
		goalCube = GameObject.FindGameObjectWithTag("goalCube");
		ball = GameObject.FindGameObjectWithTag("Ball").GetComponent<Ball>();
		
	}
	
	// Use this for initialization
	void Start () {
		shootArrow.SetActive(false);
		arrow.SetActive(false);
		passButton.SetActive(false);
		shootButton.SetActive(false);
		sprintButton.SetActive(false);
		
		message.text = "lets start training.";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		// Invoke finds the method by name, so the string must match callCollectBall exactly.
		Invoke("callCollectBall",1f);
		
	}
	
	public void callCollectBall()
	{
		arrow.SetActive(true);
		state = TutorialState.NO_OWNER;
		message.text = "control your player with joystick";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
	}
	
	public void collectedBall()
	{
		arrow.SetActive(false);
		message.text = "Great!!!";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		state = TutorialState.OWNER;
		Invoke("callPass",1f);
	}
	
	/// <summary>
	/// Neither this method nor joystickCompleted changes state.
	/// </summary>
	public void callJoystick()
	{
		message.text = "control your player with joystick";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		passButton.SetActive(true);
	}
	
	public void joystickCompleted()
	{
		message.text = "Great!!!";
	}
	
	
	public void callPass()
	{
		state = TutorialState.PASS;
		// The TweenScale enabled here is disabled again in PassCompleted.
		passButton.GetComponent<TweenScale>().enabled = true;
		message.text = "give pass to other player";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		passButton.SetActive(true);
	}
	
	public void PassCompleted()
	{
		state = TutorialState.PASS_PERFORMED;
		passButton.GetComponent<TweenScale>().enabled = false;
        message.text = "Great!!!";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		Invoke("callShoot",1f);
	
	}
	
	public void callShoot()
	{
		
		state = TutorialState.SHOOT;
		shootArrow.SetActive(true);
		message.text = "go inside Defensive End (DE) & shoot the ball";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		// Buttons from earlier steps are not hidden, so each step adds to the controls already
		// shown.
		passButton.SetActive(true);
		shootButton.SetActive(true);
	}
	
	public void ShootCompleted()
	{
		state = TutorialState.SHOOT_PERFORMED;
		shootArrow.SetActive(false);
		shootButton.GetComponent<TweenScale>().enabled = false;
        message.text = "Great!!!";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
	
		Invoke("callSprint",1f);
	}
	
	public void callSprint()
	{
		state = TutorialState.SPRINT;
		message.text = "press sprint button while running";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		passButton.SetActive(true);
		shootButton.SetActive(true);
		sprintButton.SetActive(true);
	}
	
	public void SprintCompleted()
	{
		 message.text = "Great!!!";
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
		
		sprintButton.GetComponent<TweenScale>().enabled = false;
       // A shorter 0.5 s delay than the 1 s used between the other steps.
       Invoke("tutorialCompleted",0.5f);
	}
	
	public void tutorialCompleted(){
		state = TutorialState.FINISHED;
		message.text = "do more practice and be the best footfaller";
		exitButton.GetComponent<TweenScale>().enabled = true;
		message.GetComponent<UILocalize>().key = message.text;
		Localization.LoadAndSelect (Localization.language);
	}
	
	void finishTrainingMode(){
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		// Only the SHOOT step is checked. ShootCompleted changes state, so the arrow is left
		// hidden after that.
		if(state==TutorialState.SHOOT){
			if(ball.owner!=null){
				// Example: owner z 10, goal z 9.8 gives 0.2, below 0.5, so the arrow hides; owner
				// z 12 gives 2.2, so it shows. With no owner the arrow keeps its last state.
				float difference = ball.owner.transform.position.z - goalCube.transform.position.z;
				
				if(difference<0.5f){
					shootArrow.SetActive(false);
				}
				else{
					shootArrow.SetActive(true);
				}
			}
		}
	}
}

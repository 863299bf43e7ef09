/*
 * Shows the goal banner: each time the object is enabled it copies the static country name, goal
 * total and flag sprite into its widgets, so those statics must be set before activating it.
 */
using UnityEngine;

public class GoalHud : MonoBehaviour 
{
	public UILabel countryNameLabel;
	public UILabel totalGoalsLabel;
	public UISprite countryFlag;
	
	public static string countryName;
	public static string totalGoals;
	public static string flag;
	public GoalHud()
	{
		
	}
	void Start () 
	{
		
	}

	void OnEnable()
	{
		countryNameLabel.text = countryName;
		totalGoalsLabel.text = totalGoals;
		countryFlag.spriteName = flag;
	}

	void Update ()
	{
		
	}
}

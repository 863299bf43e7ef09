/*
 * Shared by several HUD objects and branches on the GameObject name: the Team1Name and Team2Name
 * labels get team names at start, and the PauseButton instance opens the pause menu on click.
 */
using UnityEngine;

public class HudScript : MonoBehaviour
{

	public HudScript()
	{
		
	}
	void Start ()
	{
		if (gameObject.name =="Team1Name") {
			gameObject.GetComponent<UILabel>().text = ControllerScript.team1Name;
		}
		else if(gameObject.name == "Team2Name")
		{
			// Team 2 is stored as an index and converted to a name.
			gameObject.GetComponent<UILabel>().text = ControllerScript.getTeamNameInt(ControllerScript.team2);
		}
	}

	void Update ()
	{
		
	}

	void OnClick()
	{
		if(this.gameObject.name.Equals("PauseButton") && Time.timeScale>0)
		{
			  GameObject ui = GameObject.FindGameObjectWithTag("UI");
            if (ui != null)
            {
                AdConstants.currentState = AdConstants.States.OnPause;
                GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
            }
			Instantiate(Resources.Load("SubMenus/PauseMenu"));
			
		}
	}
}

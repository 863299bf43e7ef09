/*
 * Backs the profile screen where the user enters a name and age and picks a team. The arrow
 * buttons cycle team indices from 1 to the end of the team array and save each pick at once
 * through GameConstants. OK writes the name, age and country to PlayerPrefs and resets tournament
 * progress when the team or name has changed. Where the screen goes next depends on whether the
 * tutorial is unlocked and on MenuManager.state.
 */
using UnityEngine;
public class UserProfileData : MonoBehaviour {

	public GameObject closeBtn;
	public UILabel nameLabel;
	public UILabel ageLabel;
	public UILabel countryLabel;
	public UILabel status;
	string name;
	string age;
	string country;
	 public UISprite team1Logo;
	/// <summary>
	/// Team names from ControllerScript; the arrows never select index 0.
	/// </summary>
	string[] arrayOfTeamLogo;
	 /// <summary>
	 /// Index of the team shown, compared with the stored ControllerScript.team1 on OK to detect a
	 /// change.
	 /// </summary>
	 int indexOfTeam1 = 1;
	// Use this for initialization
	void Start () {
		GameConstants.loadMySelectedTeam();
		
		arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
		indexOfTeam1 = ControllerScript.team1;
		if (ControllerScript.team1 == 1) {
			ControllerScript.team1 = 1;
		}
		team1Logo.spriteName = ControllerScript.team1Name;
		
		// Without a saved player name the close button is removed.
		if (GameConstants.getPlayerName() == string.Empty) {
			
			Destroy(closeBtn);
		}
		else {
			
			nameLabel.text = GameConstants.getPlayerName();
			ageLabel.text = GameConstants.getPlayerAge();
		}
		// An empty team name falls back to USA and is saved straight away.
		if (ControllerScript.team1Name == string.Empty)
		{
			ControllerScript.team1Name = "USA";
			team1Logo.spriteName = "USA";
			GameConstants.saveMySelectedTeam();
		}
	}
	void Update() {
		
	}
	public void downArrowClicked () {
	
		// Wraps past the end back to 1: with 5 entries, index 4 moves to 1, never 0.
		if (++indexOfTeam1 >= arrayOfTeamLogo.Length) {
			indexOfTeam1 = 1;
		}
		team1Logo.spriteName = ControllerScript.getTeamNameInt (indexOfTeam1);
        // Collapses the logo to zero scale so the ScaleTo tween pops it back to full size.
        team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
		ControllerScript.team1Name = ControllerScript.getTeamNameInt(indexOfTeam1);
		GameConstants.saveMySelectedTeam();
	}
	public void upArrowClicked () {
	

		// Wraps below 1 to the last entry: with 5 entries, index 1 moves to 4.
		if (--indexOfTeam1 < 1) {
			indexOfTeam1 = arrayOfTeamLogo.Length-1;
		}
		team1Logo.spriteName = ControllerScript.getTeamNameInt (indexOfTeam1);
        team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f,"EaseType","easeOutBounce"));
		Debug.Log ("///////// index of team is . "+team1Logo.spriteName + " "+ indexOfTeam1); 
		ControllerScript.team1Name = ControllerScript.getTeamNameInt(indexOfTeam1);
		GameConstants.saveMySelectedTeam();

	}
	public void backButtonClicked () {
		GameConstants.loadMySelectedTeam();
		// With no team saved, the status label asks for a country and is relocalized; otherwise
		// the customization menu replaces this whole menu.
		if (ControllerScript.team1Name == string.Empty) {
			status.text = "select country";
			status.GetComponent<UILocalize>().key="select country";
			Localization.LoadAndSelect(Localization.language);
		}
		else{
			Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
			Destroy(transform.root.gameObject);
		}
	}
	public void countryClicked () {
			Instantiate(Resources.Load("Menus/TeamSelectMenu"));
			Destroy(transform.root.gameObject);
		
	}
	public void infoUpdateClicked(){
		Debug.Log ("Your Info Updated :)");
	}
	public void okBtnClicked () {

		// Reloads the saved team so the empty check sees what the arrows last saved.
		GameConstants.loadMySelectedTeam();
		Debug.Log ("////////// "+indexOfTeam1 +": "+ ControllerScript.team1Name);
		if (ControllerScript.team1Name != string.Empty) {
			name = nameLabel.text;
			age = ageLabel.text;
		
			// Switching team or name resets world cup, sudden death and league progress.
			if(indexOfTeam1 != ControllerScript.team1 || name!= GameConstants.getPlayerName()){
				
				GameConstants.wcQuitAndResetStaticVariables();
				GameConstants.SuddenDeathQuitAndResetStaticVariables();
				GameConstants.leaguaeQuitAndResetStaticVariables();
			}
			PlayerPrefs.SetString("playerName",name);
			PlayerPrefs.SetString("playerAge",age);
			PlayerPrefs.SetString("playerCountry",country);
			PlayerPrefs.Save();
			ControllerScript.team1 = indexOfTeam1;
			ControllerScript.team1Name = team1Logo.spriteName;

			// If the chosen team appears in the top-teams array, that slot is overwritten with the
			// array's last entry.
			for (int i = 0; i <  ControllerScript.getArrayOfTopPlayingTeamss.Length; i++)
			{
				if(ControllerScript.team1Name == (ControllerScript.getArrayOfTopPlayingTeamss[i]))
				{
					ControllerScript.getArrayOfTopPlayingTeamss[i] = ControllerScript.getArrayOfTopPlayingTeamss[ControllerScript.getArrayOfTopPlayingTeamss.Length -1];
					break;
				}
				
			}
			GameConstants.saveMySelectedTeam();
		status.text = "updated";
		
		        // Refreshes the coin display on the header object.
		        GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins ();
			// Once the tutorial is unlocked, the screen returns to the menu named by
			// MenuManager.state; otherwise it goes through backButtonClicked right away.
			if(GameConstants.isItemUnlocked("Tutorial"))
		{
			if(MenuManager.state == MenuManager.MenuState.HEAD_MENU) {
			
				Instantiate(Resources.Load("Menus/MainMenu"));
				Destroy(transform.root.gameObject);
			}
			else if(MenuManager.state == MenuManager.MenuState.PLAYER_CUSTOM_MENU)
			{
				Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
				Destroy(transform.root.gameObject);
			}
			else
			{
			// From any other menu the back action runs after 2 seconds, leaving the updated status
			// on screen meanwhile.
			Invoke("backButtonClicked",2);	
			}
		}
		else
		{
			
			backButtonClicked();
		}

		} else {
			status.text = "select country ";
		}
		// The status text doubles as the localization key, so the label is translated after the
		// reload.
		status.GetComponent<UILocalize>().key = status.text;
		Localization.LoadAndSelect(Localization.language);

	}
	public void CountrySelect()
	{
		
		// Keeps the current country label text for okBtnClicked to save.
		country = countryLabel.text;
	}

}

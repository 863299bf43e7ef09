/*
 * Runs the customization hub. It shows the player's name and a team logo that cycles through
 * ControllerScript's team list, and it cycles shirt, shoes and skin textures through 1 to 5,
 * saving each change through GameConstants at once. Each item button sets
 * editPlayerMenuListener.customMenuState and then instantiates the edit menu, whose Awake reads
 * that state; opening another menu replaces this one by destroying its root. Back chooses its
 * destination from MenuManager.subState and GameModeManager.mode.
 */
using UnityEngine;

public class playerCustomizationSelectionmenu : MonoBehaviour
{
    public UILabel playerName;
    public Material playerShirt;
    public Material playerShort;
    public Material playerSkin;
    public Material playerShoes;
    private	string country;
    public UISprite team1Logo;
    /// <summary>
    /// Only the Length of this list is used, as the wrap bound for the team index.
    /// </summary>
    private string[] arrayOfTeamLogo;
    /// <summary>
    /// Working value of the shirt, shoes and skin controls; each click starts from the saved
    /// number of its own item.
    /// </summary>
    private int number = 1;

	// Use this for initialization
	void Start ()
    {
        Debug.Log("Prev:" + GameModeManager.mode);
		MenuManager.state = MenuManager.MenuState.PLAYER_CUSTOM_MENU;
        // The "Name" placeholder below is only displayed and is never saved.
        playerName.text = string.Empty + GameConstants.getPlayerName();
        if (playerName.text == string.Empty)
        {
            playerName.text = "Name";
        }
        // Loads the saved team before ControllerScript.team1 and team1Name are read below.
        GameConstants.loadMySelectedTeam();
        arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
        indexOfTeam1 = ControllerScript.team1;
        if (ControllerScript.team1 == 1)
        {
            ControllerScript.team1 = 1;
        }
        // With no saved team name, BEL becomes the team and is saved, so later reads find a value.
        if (ControllerScript.team1Name == string.Empty)
        {
            ControllerScript.team1Name = "BEL";
            team1Logo.spriteName = "BEL";
            GameConstants.saveMySelectedTeam();
        }
        team1Logo.spriteName = ControllerScript.team1Name;
        // Resets the shared state while the hub is showing; the select methods set it again before
        // opening an edit menu.
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.MAIN_CUSTOMMENU_STATE;
        // Textures come from the saved numbers, so the preview matches what the arrow buttons last
        // saved.
        playerShirt.mainTexture = Resources.Load("Textures/Shirts/Shirt_" + GameConstants.loadPlayerShirt()) as Texture2D;
        playerSkin.mainTexture = Resources.Load("Textures/Skins/Skin_" + GameConstants.loadPlayerSkin()) as Texture2D;
        playerShoes.mainTexture = Resources.Load("Textures/Shoes/Shoe_" + GameConstants.loadPlayerShoes()) as Texture2D;
	}

    // Update is called once per frame
    void Update()
    {
	}
    /// <summary>
    /// Team index kept in the range 1 to Length-1 by both arrow methods; entry 0 is never reached
    /// by cycling.
    /// </summary>
    private int indexOfTeam1 = 1;

    /// <summary>
    /// Steps forward and wraps Length-1 to 1, so with 10 entries, 9 goes to 1. Each change saves
    /// the team and resets tournaments.
    /// </summary>
    public void downTeamClicked()
    {
        indexOfTeam1 += 1;
        
        if (indexOfTeam1 >= arrayOfTeamLogo.Length)
        {
            indexOfTeam1 = 1;
        }
        
        team1Logo.spriteName = ControllerScript.getTeamNameInt(indexOfTeam1);
        ControllerScript.team1 = indexOfTeam1;
        ControllerScript.team1Name = team1Logo.spriteName;
        // Scaling to zero and tweening back to 1 over 0.05 s makes the new logo pop in.
        team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
        GameConstants.saveMySelectedTeam();
        GameConstants.resetTournaments();
    }
    
    /// <summary>
    /// Steps back and wraps 1 to Length-1, so with 10 entries, 1 goes to 9; saving and tournament
    /// reset match downTeamClicked.
    /// </summary>
    public void upTeamClicked()
    {
        indexOfTeam1 -= 1;
        
        if (indexOfTeam1 < 1)
        {
            indexOfTeam1 = arrayOfTeamLogo.Length - 1;
        }
        
        team1Logo.spriteName = ControllerScript.getTeamNameInt(indexOfTeam1);
        ControllerScript.team1 = indexOfTeam1;
        ControllerScript.team1Name = team1Logo.spriteName;
        team1Logo.gameObject.transform.localScale = new Vector3(0, 0, 0);
        iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
        GameConstants.saveMySelectedTeam();
        GameConstants.resetTournaments();
    }


    /// <summary>
    /// Each select method sets the state before OpenPlayerEditMenu, because the edit menu reads it
    /// while it is being instantiated.
    /// </summary>
    public void selectGlovesMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU;
        OpenPlayerEditMenu();
    }

    public void selectBeardMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.BEARD_MENU;
        OpenPlayerEditMenu();
    }

    public void selectMoustacheMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU;
        OpenPlayerEditMenu();
    }
    
    public void selectHairStyleMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.HAIR_MENU;
        OpenPlayerEditMenu();
    }

    public void selectBodyStyleMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SKIN_MENU;
        OpenPlayerEditMenu();
    }

    public void selectShortsStyleMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU;
        OpenPlayerEditMenu();
    }

    public void selectTattooStyleMenu()
    {
        editPlayerMenuListener.customMenuState = editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU;
        OpenPlayerEditMenu();
    }

    /// <summary>
    /// Awake of the new menu runs inside Instantiate, so customMenuState must already be set when
    /// this is called.
    /// </summary>
    public void OpenPlayerEditMenu()
    {
        Instantiate(Resources.Load("Menus/PostCustomizationMenu"));
        Destroy(transform.root.gameObject);
    }

    public void PlayerNameEditMenu()
    {
        Instantiate(Resources.Load("Menus/PlayerProfileMenu"));
        Destroy(transform.root.gameObject);
    }

    public void backButtonClicked()
    {
        // The header may be absent; coins are refreshed only when it is found.
        if (GameObject.FindGameObjectWithTag("Header") != null )
        {
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
        }
        // A TRUE subState takes priority over the game mode. Tournament stays in this scene by
        // swapping to the career menu, training loads its own scene, and every other case loads
        // the main menu scene.
        if (MenuManager.subState == MenuManager.State.TRUE)
        {
            MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
            ControllerScript.LoadMainMenuScene();
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
        {
            MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
            ControllerScript.LoadMainMenuScene();
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
        {
            MenuManager.state = MenuManager.MenuState.CAREER_MENU;
            Instantiate(Resources.Load("Menus/CareerMenu"));
            Destroy(transform.root.gameObject);
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.TRAINING)
        {
            ControllerScript.LoadTrainingScene();
        }
        else
        {
            MenuManager.state = MenuManager.MenuState.MAIN_MENU;
            ControllerScript.LoadMainMenuScene();

        }
    }
    /// <summary>
    /// Wraps within 1 to 5, so up from 5 gives 1 and down from 1 gives 5. The choice is saved at
    /// once, so these arrows have no cancel step; shoes and skin work the same way.
    /// </summary>
    public void shirtUpButtonClick()
    {
        number = GameConstants.loadPlayerShirt();
        number++;
        if (number > 5)
        {
            number = 1;
        }
        playerShirt.mainTexture = Resources.Load("Textures/Shirts/Shirt_" + number) as Texture2D;
        GameConstants.savePlayerShirt(number);
    }

    public void shirtDownButtonClick()
    {
        number = GameConstants.loadPlayerShirt();
        number--;
        if (number < 1)
        {
            number = 5;
        }
        playerShirt.mainTexture = Resources.Load("Textures/Shirts/Shirt_" + number) as Texture2D;
        GameConstants.savePlayerShirt(number);
    }

    public void shoesUpButtonClick()
    {
        number = GameConstants.loadPlayerShoes();
        number++;
        if (number > 5)
        {
            number = 1;
        }
        playerShoes.mainTexture = Resources.Load("Textures/Shoes/Shoe_" + number) as Texture2D;
        GameConstants.savePlayerShoes(number);
    }
    
    public void shoesDownButtonClick()
    {
        number = GameConstants.loadPlayerShoes();
        number--;
        if (number < 1)
        {
            number = 5;
        }
        playerShoes.mainTexture = Resources.Load("Textures/Shoes/Shoe_" + number) as Texture2D;
        GameConstants.savePlayerShoes(number);
    }

    public void skinUpButtonClick()
    {
        number = GameConstants.loadPlayerSkin();
        number++;
        if (number > 5)
        {
            number = 1;
        }
        playerSkin.mainTexture = Resources.Load("Textures/Skins/Skin_" + number) as Texture2D;
        GameConstants.savePlayerSkin(number);
    }

    public void skinDownButtonClick()
    {
        number = GameConstants.loadPlayerSkin();
        number--;
        if (number < 1)
        {
            number = 5;
        }
        playerSkin.mainTexture = Resources.Load("Textures/Skins/Skin_" + number) as Texture2D;
        GameConstants.savePlayerSkin(number);
    }
}

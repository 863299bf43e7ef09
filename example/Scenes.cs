using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part, which the engine's scene and prefab files hold in the game: each scene is built
/// inactive, with the names, tags and wiring that the scripts look up, then activated, as the
/// engine loads a scene. Prefabs and blank placeholder art go in through Resources.Add.
/// </summary>
public static class Scenes
{
	/// <summary>Every object the scenes and their prefabs built, oldest first.</summary>
	public static readonly List<GameObject> built = new List<GameObject>();

	/// <summary>The newest live object of that name.</summary>
	public static GameObject named(string name)
	{
		return built.LastOrDefault(go => go && go.name == name);
	}

	static GameObject make(string name, Transform parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent;
		built.Add(go);
		return go;
	}

	static GameObject root(string name, string tag = "Untagged")
	{
		GameObject go = make(name, null, tag);
		go.SetActive(false);
		return go;
	}

	static T add<T>(string name, Transform parent) where T : Component
	{
		return make(name, parent).AddComponent<T>();
	}

	static void prefab(string path, Func<GameObject> build)
	{
		Resources.Add(path, new Prefab(build));
	}

	static void begin(string level)
	{
		Host.Clear();
		built.Clear();
		Application.loadedLevelName = level;
	}

	static void activate(params GameObject[] roots)
	{
		foreach (GameObject go in roots) go.SetActive(true);
	}

	static Ball makeBall()
	{
		GameObject go = root("Ball", "Ball");
		go.transform.position = new Vector3(0, 0.5f, 0);
		return go.AddComponent<Ball>();
	}

	static GameObject player(string name, string tag, Vector3 position)
	{
		GameObject go = root(name, tag);
		go.transform.position = position;
		return go;
	}

	static Camera_Script makeCamera(Ball ball)
	{
		GameObject go = root("Main Camera");
		go.transform.position = new Vector3(0, 8, -15);
		Camera_Script script = go.AddComponent<Camera_Script>();
		script.sphere = script.ball = ball;
		script.target = ball.transform;
		script.targetOffsetPos = new Vector3(0, 4, -12);
		return script;
	}

	static HudButtonListener hudButtons(Transform hud, Ball ball)
	{
		HudButtonListener buttons = add<HudButtonListener>("HudButtons", hud);
		buttons.sphere = ball;
		buttons.perfectSnatchCounterLabel = add<UILabel>("PerfectSnatchCounter", hud);
		buttons.sprintSlider = add<UISlider>("SprintSlider", hud);
		buttons.sprintButton = add<UISprite>("SprintButton", hud);
		buttons.goldenShoeButton = add<UISprite>("GoldenShoeButton", hud);
		buttons.snowFactor = make("Snow", hud);
		buttons.everyplayReplayButton = add<UISprite>("ReplayButton", hud);
		buttons.everyplayReplayButton.gameObject.SetActive(false);
		buttons.notificationLabel = add<UILabel>("Notification", hud);
		buttons.notificationLabel.gameObject.SetActive(false);
		buttons.joystickDummyButton = make("JoystickDummyButton", hud);
		return buttons;
	}

	/// <summary>Level "Football_Match": the pitch, the camera with CoreGame, the HUD, the crowd, an ad board and the referee.</summary>
	public static void match()
	{
		begin("Football_Match");
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		prefab("SubMenus/PauseMenu", () => root("PauseMenu"));
		Ball ball = makeBall();
		GameObject own = player("Player", "PlayerTeam1", new Vector3(0, 0, -5));
		GameObject opponent = player("Opponent", "OponentTeam", new Vector3(0, 0, 5));
		GameObject keeper = player("GoalKeeper", "GoalKeeper", new Vector3(0, 0, -50));
		GameObject opponentKeeper = player("GoalKeeper_opponent", "GoalKeeper_opponent", new Vector3(0, 0, 50));
		Camera_Script camera = makeCamera(ball);
		CoreGame game = camera.gameObject.AddComponent<CoreGame>();
		game.state = CoreGame.InGameState.PLAYING;
		game.players = new[] { own };
		game.opponents = new[] { opponent };
		game.ownGoalieMesh = keeper.AddComponent<Renderer>();
		game.opponentGoalieMesh = opponentKeeper.AddComponent<Renderer>();
		GameObject camera1 = root("Camera1", "Camera1"), camera2 = root("Camera2", "Camera2");
		GameObject ui = root("UI", "UI");
		ui.AddComponent<AdManager>();

		GameObject hud = root("HUD");
		add<UILabel>("Score", hud.transform).gameObject.AddComponent<ScoreHUD>();
		add<UILabel>("Team1Name", hud.transform).gameObject.AddComponent<HudScript>();
		add<UILabel>("Team2Name", hud.transform).gameObject.AddComponent<HudScript>();
		add<HudScript>("PauseButton", hud.transform);
		hudButtons(hud.transform, ball);
		GameObject goal = make("GoalHud", hud.transform);
		goal.SetActive(false);
		GoalHud goalHud = goal.AddComponent<GoalHud>();
		goalHud.countryNameLabel = add<UILabel>("CountryName", goal.transform);
		goalHud.totalGoalsLabel = add<UILabel>("TotalGoals", goal.transform);
		goalHud.countryFlag = add<UISprite>("CountryFlag", goal.transform);

		GameObject crowd = root("Crowd");
		for (int i = 1; i <= 4; i++) add<Animation>("Girl_" + i, crowd.transform);
		crowd.AddComponent<DancingGirlsManager>();
		GameObject board = root("AdBoard");
		Scroll scroll = board.AddComponent<Scroll>();
		scroll._mat = new Material();
		scroll.speed = 0.25f;
		GameObject referee = root("Referee");
		referee.AddComponent<Referee>().whistle = new AudioClip();
		activate(ball.gameObject, own, opponent, keeper, opponentKeeper, camera.gameObject, camera1, camera2, ui, hud, crowd, board, referee);
	}

	/// <summary>Level "Training", mode TRAINING: the ball, a player, the goal cube, the camera, the HUD buttons and the tutorial.</summary>
	public static void training()
	{
		begin("Training");
		GameModeManager.mode = GameModeManager.GameMode.TRAINING;
		Ball ball = makeBall();
		GameObject own = player("Player", "PlayerTeam1", new Vector3(0, 0, -5));
		GameObject goalCube = player("goalCube", "goalCube", new Vector3(0, 0, -40));
		Camera_Script camera = makeCamera(ball);
		GameObject camera1 = root("Camera1", "Camera1"), camera2 = root("Camera2", "Camera2");
		GameObject hud = root("HUD");
		hudButtons(hud.transform, ball);
		GameObject tutorial = root("Tutorial");
		PlayerTrainingManager manager = tutorial.AddComponent<PlayerTrainingManager>();
		manager.message = add<UILabel>("Message", tutorial.transform);
		manager.message.gameObject.AddComponent<UILocalize>();
		manager.arrow = make("Arrow", tutorial.transform);
		manager.shootArrow = make("ShootArrow", tutorial.transform);
		manager.passButton = add<TweenScale>("PassButton", tutorial.transform).gameObject;
		manager.shootButton = add<TweenScale>("ShootButton", tutorial.transform).gameObject;
		manager.sprintButton = add<TweenScale>("SprintButton", tutorial.transform).gameObject;
		manager.joystickButton = add<TweenScale>("JoystickButton", tutorial.transform).gameObject;
		manager.exitButton = add<TweenScale>("ExitButton", tutorial.transform).gameObject;
		activate(ball.gameObject, own, goalCube, camera.gameObject, camera1, camera2, hud, tutorial);
	}

	/// <summary>Level "MainMenu": the header and the menu player, the menus' prefabs and art; it opens the customization menu.</summary>
	public static void menu()
	{
		begin("MainMenu");
		string[] art = { "Shirts/Shirt_", "Shoes/Shoe_", "Skins/Skin_", "Gloves/gloves_", "Shorts/Shorts_", "SkinColor/Skin_", "BodyTattoos/BodyTattoos_" };
		foreach (string texture in art)
		{
			for (int i = 0; i <= 5; i++) Resources.Add("Textures/" + texture + i, new Texture2D());
		}
		Material shirt = new Material(), shorts = new Material(), skin = new Material(), shoes = new Material();
		Material gloves = new Material(), body = new Material(), tattoo = new Material();

		prefab("Prefabs/Player_Menu", () =>
		{
			GameObject go = root("Player_Menu", "MyPlayer");
			go.AddComponent<Animation>();
			go.AddComponent<SetupMyPlayerScript>();
			make("Head", go.transform, "PlayerHead");
			make("LeftHand", go.transform, "leftHand");
			make("RightHand", go.transform, "rightHand");
			return go;
		});
		string[] worn = { "Beard_", "Mustache_", "Hair_" }, wornTags = { "Beard", "Moustache", "Hair" };
		for (int w = 0; w < worn.Length; w++)
		{
			for (int i = 1; i <= 5; i++)
			{
				string name = worn[w] + i, tag = wornTags[w];
				prefab(name, () => root(name, tag));
			}
		}
		prefab("Menus/PlayerProfileMenu", () =>
		{
			GameObject go = root("PlayerProfileMenu");
			UserProfileData profile = go.AddComponent<UserProfileData>();
			profile.closeBtn = make("CloseButton", go.transform);
			profile.nameLabel = add<UILabel>("NameInput", go.transform);
			profile.ageLabel = add<UILabel>("AgeInput", go.transform);
			profile.countryLabel = add<UILabel>("Country", go.transform);
			profile.status = add<UILabel>("Status", go.transform);
			profile.status.gameObject.AddComponent<UILocalize>();
			profile.team1Logo = add<UISprite>("TeamLogo", go.transform);
			return go;
		});
		prefab("Menus/PlayerCustomizationMenu", () =>
		{
			GameObject go = root("PlayerCustomizationMenu");
			playerCustomizationSelectionmenu menu = go.AddComponent<playerCustomizationSelectionmenu>();
			menu.playerName = add<UILabel>("PlayerName", go.transform);
			menu.team1Logo = add<UISprite>("TeamLogo", go.transform);
			menu.playerShirt = shirt;
			menu.playerShort = shorts;
			menu.playerSkin = skin;
			menu.playerShoes = shoes;
			return go;
		});
		prefab("Menus/PostCustomizationMenu", () =>
		{
			GameObject go = root("PostCustomizationMenu");
			editPlayerMenuListener menu = go.AddComponent<editPlayerMenuListener>();
			menu.parentPrefab = make("Items", go.transform);
			menu.skinMenuItems = make("SkinItems", go.transform);
			menu.skinMenuItems.SetActive(false);
			menu.itemPrices = Enumerable.Range(1, 5).Select(i => add<UILabel>("Price", make("Tag_" + i, go.transform).transform)).ToArray();
			menu.skinPrices = Enumerable.Range(1, 5).Select(i => add<UILabel>("Price", make("SkinTag_" + i, menu.skinMenuItems.transform).transform)).ToArray();
			menu.buyButtonPriceLabel = add<UILabel>("BuyPrice", go.transform);
			menu.buyButtonWidget = menu.buyButtonPriceLabel.gameObject;
			menu.colorPickerWidget = make("ColorPicker", go.transform);
			menu.OwnPlayerGlovesMaterial = gloves;
			menu.OwnPlayerBodyMaterial = body;
			menu.OwnPlayerTattooMaterial = tattoo;
			menu.OwnPlayerShortsMaterial = shorts;
			return go;
		});
		foreach (string pack in new[] { "GlovePack", "BeardPack", "HairsPack", "MoustachePack", "ShortsPack", "SkinColorPack", "TattooPack" })
		{
			prefab("SubMenus/" + pack, () =>
			{
				GameObject go = root(pack);
				for (int i = 1; i <= 5; i++) make(string.Empty + i, go.transform);
				return go;
			});
		}
		prefab("SubMenus/InsufficientAmoutDialog", () =>
		{
			GameObject go = root("InsufficientAmoutDialog");
			go.AddComponent<InsufficientAmountDialogListener>().description = add<UILabel>("Description", go.transform);
			go.AddComponent<AlertDialogManager>().closeButton = make("CloseButton", go.transform);
			return go;
		});
		foreach (string blank in new[] { "Menus/MainMenu", "Menus/CareerMenu", "Menus/TeamSelectMenu" })
		{
			prefab(blank, () => root(blank.Substring(6)));
		}

		GameObject header = root("Header", "Header");
		HeaderMenuListener listener = header.AddComponent<HeaderMenuListener>();
		listener.coinsLabel = add<UILabel>("Coins", header.transform);
		listener.homeButton = make("HomeButton", header.transform);
		activate(header);
		UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Player_Menu"));
		UnityEngine.Object.Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
	}
}

using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from no scene, no saved settings and the scripts' statics at their start values.
/// </summary>
public abstract class SceneTest
{
	static SceneTest()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "football-tests-" + System.Environment.ProcessId);
	}

	protected SceneTest()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		File.Delete(Application.persistentDataPath + "/playerData.dat");
		ControllerScript.team1 = 1;
		ControllerScript.team1Name = "";
		GameConstants.wcPlayingTeams = new ArrayList();
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		MenuManager.subState = MenuManager.State.FALSE;
		PlayerTrainingManager.state = PlayerTrainingManager.TutorialState.NO_OWNER;
		SetupMyPlayerScript.beardNo = 0;
	}

	protected static T find<T>() where T : Object
	{
		return (T)Object.FindObjectOfType(typeof(T));
	}

	protected static T named<T>(string name) where T : class
	{
		return Scenes.named(name).GetComponent<T>();
	}

	/// <summary>Runs frames of 0.05 s for the given game time.</summary>
	protected static void run(float seconds)
	{
		for (int frame = 0; frame < System.Math.Round(seconds / 0.05f); frame++) Host.Step(0.05f);
	}
}

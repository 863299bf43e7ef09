using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Starts a scene: dotnet run --project example -- match|training|menu (match by default). It runs
/// a few seconds of game time and prints what the scene shows.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "match";
		Application.persistentDataPath = Path.Combine(AppContext.BaseDirectory, "save");
		if (scene == "match")
		{
			// The versus menu that picks the teams is not part of these scripts: the saved team
			// meets the next one in the table.
			GameConstants.loadMySelectedTeam();
			ControllerScript.team1Name = ControllerScript.getTeamNameInt(ControllerScript.team1);
			ControllerScript.team2 = ControllerScript.team1 % (ControllerScript.getArrayOfTeams().Length - 1) + 1;
			Scenes.match();
		}
		else if (scene == "training") Scenes.training();
		else if (scene == "menu") Scenes.menu();
		else
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- match|training|menu");
			return 2;
		}
		for (int frame = 0; frame < 60; frame++) Host.Step(0.05f);

		Console.WriteLine("Scene " + Application.loadedLevelName + " after 3 s:");
		foreach (GameObject go in Scenes.built)
		{
			if (!go || !go.activeInHierarchy) continue;
			UILabel label = go.GetComponent<UILabel>();
			UISprite sprite = go.GetComponent<UISprite>();
			if (label != null && label.text != string.Empty) Console.WriteLine("  label " + go.name + ": " + label.text);
			if (sprite != null && sprite.spriteName != string.Empty) Console.WriteLine("  sprite " + go.name + ": " + sprite.spriteName);
		}
		Camera_Script camera = UnityEngine.Object.FindObjectOfType(typeof(Camera_Script)) as Camera_Script;
		if (camera) Console.WriteLine("  camera at " + camera.transform.position);
		return 0;
	}
}

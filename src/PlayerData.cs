/*
 * Saves an ArrayList of teams to a binary file under the app's persistent data path and loads it
 * back into GameConstants.wcPlayingTeams. Loading does nothing when the file is absent, leaving
 * the static list as it was.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SimpleJSON;

public class PlayerData : MonoBehaviour
{
	/// <summary>
	/// The attribute lets BinaryFormatter serialize Player instances that are part of a saved
	/// object graph.
	/// </summary>
	[System.Serializable]
	public class Player{
		public int shoe;
		public int shirt;
		public int skin;
		
		//player index
		public Player(int shoe,int shirt,int skin){
			this.shoe = shoe;
			this.shirt = shirt;
			this.skin = skin;		
		}
	}
	
	
	public static void savePlayerData (ArrayList wcTeams) {
			BinaryFormatter bf = new BinaryFormatter();
			// File.Create truncates any existing file, so each save replaces the previous one.
			FileStream file = File.Create (Application.persistentDataPath
					        + "/playerData.dat");
			bf.Serialize (file, wcTeams);
			file.Close ();							
	
	}
		
		public static void loadPlayerData () {
			if (File.Exists (Application.persistentDataPath
					        + "/playerData.dat")) {
				BinaryFormatter bf = new BinaryFormatter ();
				using FileStream file = File.Open (Application.persistentDataPath
						+ "/playerData.dat", FileMode.Open);
				// The root object must be an ArrayList, as savePlayerData writes it; any other
				// root type throws InvalidCastException here.
				GameConstants.wcPlayingTeams = (ArrayList)bf.Deserialize(file);
					
				// An element that is not a tournamentTeam throws InvalidCastException in this
				// loop.
				for(int j=0;j<GameConstants.wcPlayingTeams.Count;j++)
				{
					
					tournamentTeam teams = (tournamentTeam)GameConstants.wcPlayingTeams[j];
				}
				file.Close ();
				
			}
		}
}

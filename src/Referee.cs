using UnityEngine;

public class Referee : MonoBehaviour {
	
	/// <summary>
	/// Whistle sound clip, assigned in the Inspector.
	/// </summary>
	public AudioClip whistle;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

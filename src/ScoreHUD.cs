/*
 * Rewrites its label each frame with the CoreGame score, local then visiting, for example "2 - 1".
 */
using UnityEngine;

public class ScoreHUD : MonoBehaviour
{
	private CoreGame inGame;

	public ScoreHUD()
	{
		
	}
	void Start ()
	{
		inGame = FindObjectOfType(typeof(CoreGame)) as CoreGame;
	}

	void LateUpdate()
	{
		gameObject.GetComponent<UILabel>().text = inGame.score_local + " - " + inGame.score_visiting;
	}
}

// Stand-in for the replay-sharing service, which is not rebuilt: it logs that the last replay is
// shown and counts the showings.
using UnityEngine;

public static class ReplayManager
{
	public static int shown;

	public static void show()
	{
		shown++;
		Debug.Log("Showing the last replay.");
	}
}

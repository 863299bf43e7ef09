// Stand-in for the ad service, which is not rebuilt: it takes the ad state it is told to show,
// logs it and shows no ad.
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public AdConstants.States state;

	public void ChangeState()
	{
		state = AdConstants.currentState;
		Debug.Log("Ad state: " + state);
	}
}

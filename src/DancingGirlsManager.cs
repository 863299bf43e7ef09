/*
 * Starts every child dancing on Awake, all playing the same clip from dance_1 to dance_3 picked at
 * random; each child needs an Animation component.
 */
using UnityEngine;

public class DancingGirlsManager : MonoBehaviour
{
	void Awake()
	{
		startDancing();
	}

	void Update ()
	{
		
	}

	public void startDancing()
	{
		int randomNum = Random.Range(1,4);
		for(int i = 0; i < transform.childCount; i++)
		{
			GameObject child = transform.GetChild(i).gameObject;
			child.GetComponent<Animation>().Play("dance_"+randomNum);
		}
	}
}

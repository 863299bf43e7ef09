using UnityEngine;

/// <summary>
/// Dresses the menu player in the beard, moustache and hair picked in the customization sub-menu.
/// Gloves, shorts, tattoo and skin show through the shared materials.
/// </summary>
public class SetupMyPlayerScript : MonoBehaviour
{
	public static int beardNo;
	public static int moustacheNo;
	public static int hairNo;
	public static int gloveNo;
	public static int shortNo;
	public static int tattooNo;
	public static int skinNo;

	void Start ()
	{
		wear("Beard_", beardNo);
		wear("Mustache_", moustacheNo);
		wear("Hair_", hairNo);
	}

	void wear(string item, int number)
	{
		if (number > 0)
		{
			GameObject worn = Instantiate(Resources.Load(item + number)) as GameObject;
			worn.transform.parent = transform;
		}
	}
}

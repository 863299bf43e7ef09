using UnityEngine;

/// <summary>
/// The dialog shown when the coins are too few: it shows descriptionText and tells its listeners
/// when it is confirmed.
/// </summary>
public class InsufficientAmountDialogListener : MonoBehaviour
{
	public delegate void OnClickEvent();
	public static event OnClickEvent AlertDialogConfirmButtonClicked;
	public static string descriptionText;

	public UILabel description;

	void Start ()
	{
		description.text = descriptionText;
	}

	public void confirmButtonClicked()
	{
		if (AlertDialogConfirmButtonClicked != null)
		{
			AlertDialogConfirmButtonClicked();
		}
		Destroy(transform.root.gameObject);
	}
}

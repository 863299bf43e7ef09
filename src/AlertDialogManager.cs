using UnityEngine;

/// <summary>
/// The alert dialog's close button, shown only when enableCloseButton is set.
/// </summary>
public class AlertDialogManager : MonoBehaviour
{
	public static bool enableCloseButton;

	public GameObject closeButton;

	void Start ()
	{
		closeButton.SetActive(enableCloseButton);
	}

	public void closeButtonClicked()
	{
		Destroy(transform.root.gameObject);
	}
}

using UnityEngine;

/// <summary>
/// The menus' header: the coins and the home button.
/// </summary>
public class HeaderMenuListener : MonoBehaviour
{
	public UILabel coinsLabel;
	public GameObject homeButton;

	public void updateCoins()
	{
		coinsLabel.text = string.Empty + GameConstants.getCoins();
	}

	public void disableHomeButton()
	{
		homeButton.SetActive(false);
	}

	public void enableHomeButton()
	{
		homeButton.SetActive(true);
	}
}

/*
 * Drives the player edit menu through its item grid, buy button, reset, cancel and back actions.
 * Each test checks what is previewed on the player, what GameConstants keeps and how many coins
 * are taken. Saved state is seeded through GameConstants before open builds the menu scene, so the
 * menu sees it when it opens. click then presses an item through the scene object named by its
 * bare number and lets the preview settle.
 */
using UnityEngine;
using Xunit;

public class SubMenuTests : SceneTest
{
	/// <summary>
	/// customMenuState is set before OpenPlayerEditMenu so the menu opens on that category; one
	/// 0.05 s frame lets the edit menu appear before it is looked up.
	/// </summary>
	static editPlayerMenuListener open(editPlayerMenuListener.customPlayerMenuState state)
	{
		Scenes.menu();
		editPlayerMenuListener.customMenuState = state;
		find<playerCustomizationSelectionmenu>().OpenPlayerEditMenu();
		Host.Step(0.05f);
		return find<editPlayerMenuListener>();
	}

	/// <summary>
	/// run(0.2f) rounds 0.2 / 0.05 to four frames of 0.05 s.
	/// </summary>
	static void click(editPlayerMenuListener menu, int item)
	{
		menu.ItemButtonClicked(Scenes.named(string.Empty + item));
		run(0.2f);
	}

	[Fact]
	public void ABeardIsPricedPreviewedAndKeptOnBack()
	{
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		Assert.Equal("50", menu.itemPrices[1].text);
		// The home button is hidden while the edit menu is open and is expected back once the menu
		// closes with back.
		Assert.False(Scenes.named("HomeButton").activeSelf);
		click(menu, 2);
		GameObject beard = GameObject.FindGameObjectWithTag("Beard");
		Assert.Equal("Beard_2", beard.name);
		Assert.Equal("MyPlayer", beard.transform.parent.gameObject.tag);
		Assert.True(menu.buyButtonWidget.activeSelf);
		Assert.Equal("50", menu.buyButtonPriceLabel.text);

		menu.backButtonClicked();
		Host.Step(0.05f);
		// Back keeps the previewed beard as the saved one even though it was never bought.
		Assert.Equal("Beard_2", GameConstants.getBeard());
		Assert.NotNull(Scenes.named("PlayerCustomizationMenu"));
		Assert.True(Scenes.named("HomeButton").activeSelf);
	}

	[Fact]
	public void GlovesAreKeptAsTheBareNumberAndCancelBringsTheSavedOnesBack()
	{
		// Gloves are stored as the bare number, while the texture shown on the player is named
		// gloves_ plus that number.
		GameConstants.setGloves("2");
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU);
		click(menu, 4);
		Assert.Equal("gloves_4", menu.OwnPlayerGlovesMaterial.mainTexture.name);
		menu.cancelButtonClicked();
		run(0.3f);
		Assert.Equal("gloves_2", menu.OwnPlayerGlovesMaterial.mainTexture.name);
		Assert.Equal("2", GameConstants.getGloves());
		Assert.NotNull(Scenes.named("PlayerCustomizationMenu"));

		menu = open(editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU);
		click(menu, 3);
		// No frame is stepped between back and the check, so backButtonClicked must save the
		// gloves within the call itself.
		menu.backButtonClicked();
		Assert.Equal("3", GameConstants.getGloves());
	}

	[Fact]
	public void BoughtAndFreeItemsHaveNoPriceTagOrBuyButton()
	{
		GameConstants.unlockItem("Beard_2");
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		Assert.Null(Scenes.named("Tag_2"));
		Assert.NotNull(Scenes.named("Tag_1"));
		click(menu, 2);
		Assert.False(menu.buyButtonWidget.activeSelf);
		click(menu, 1);
		Assert.False(menu.buyButtonWidget.activeSelf);
	}

	[Fact]
	public void BuyingTakesTheCoinsAndUnlocks()
	{
		// Buying Beard_3 from 120 coins must leave 20, so its price is 100; the coin label, tag
		// and buy button all change after one frame.
		GameConstants.updateCoins(120);
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		click(menu, 3);
		menu.buyButtonClicked();
		Host.Step(0.05f);
		Assert.Equal(20, GameConstants.getCoins());
		Assert.True(GameConstants.isItemUnlocked("Beard_3"));
		Assert.Null(Scenes.named("Tag_3"));
		Assert.Equal("20", Scenes.named("Coins").GetComponent<UILabel>().text);
		Assert.False(menu.buyButtonWidget.activeSelf);
	}

	[Fact]
	public void TooFewCoinsOpenTheDialogWithTheCoinsNeeded()
	{
		// With 30 coins against the 100 price, neededCoins is 100 - 30 = 70, and nothing is taken
		// or unlocked.
		GameConstants.updateCoins(30);
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		click(menu, 3);
		menu.buyButtonClicked();
		Host.Step(0.05f);
		Assert.Equal(70, GameConstants.neededCoins);
		Assert.False(GameConstants.isItemUnlocked("Beard_3"));
		InsufficientAmountDialogListener dialog = find<InsufficientAmountDialogListener>();
		Assert.Equal("InSufficient Coins", dialog.description.text);
		Assert.True(dialog.GetComponent<AlertDialogManager>().closeButton.activeSelf);
		dialog.confirmButtonClicked();
		Host.Step(0.05f);
		Assert.Null(Scenes.named("InsufficientAmoutDialog"));
		Assert.Equal(30, GameConstants.getCoins());
	}

	[Fact]
	public void ResetTakesTheBeardOffAndBackKeepsItOff()
	{
		GameConstants.setBeard("Beard_1");
		// Both the saved beard and beardNo are set so the player in the menu already wears a
		// beard, asserted just below.
		SetupMyPlayerScript.beardNo = 1;
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Beard"));
		click(menu, 2);
		// Reset removes the preview and clears the saved beard to an empty string; back then does
		// not bring back Beard_2, which was picked before the reset.
		menu.defaultResetButtonClicked();
		Host.Step(0.05f);
		Assert.Null(GameObject.FindGameObjectWithTag("Beard"));
		Assert.Equal("", GameConstants.getBeard());
		menu.backButtonClicked();
		Assert.Equal("", GameConstants.getBeard());
	}

	[Fact]
	public void AnItemPickedAfterResetIsKeptOnBack()
	{
		// Unlike the pick made before reset in the test above, an item picked after reset is saved
		// on back.
		editPlayerMenuListener menu = open(editPlayerMenuListener.customPlayerMenuState.BEARD_MENU);
		menu.defaultResetButtonClicked();
		click(menu, 3);
		menu.backButtonClicked();
		Assert.Equal("Beard_3", GameConstants.getBeard());
	}
}

/*
 * Runs one item sub-menu of player customization. Awake reads the static customMenuState, which
 * the selection menu sets before creating this menu, and uses it to pick the item pack loaded
 * under parentPrefab, the price list shown and the unlock key prefix. An item click previews the
 * choice, either by swapping a shared material texture or by rebuilding the menu player, and shows
 * a buy button when the item is locked. Buying spends coins and unlocks the item's key. Back saves
 * the previewed number through GameConstants, cancel writes back the values captured in Start, and
 * both return to the customization menu by destroying this root; OnDisable turns any other exit
 * into a cancel.
 */
using UnityEngine;

public class editPlayerMenuListener : MonoBehaviour
{
    /// <summary>
    /// Written by the selection menu before it instantiates this menu, and read by Awake during
    /// that Instantiate, so it must be set first; back resets it to the main state.
    /// </summary>
    public static customPlayerMenuState customMenuState = customPlayerMenuState.MAIN_CUSTOMMENU_STATE;
    public static PostMenuState state = PostMenuState.TRUE;

    public GameObject parentPrefab;
    private GameObject childPrefab;
    private GameObject LeftHand;
    private GameObject RightHand;
    private GameObject item;
    private GameObject leftGlove;
    private GameObject rightGlove;
    private GameObject PlayerHead;
    private GameObject Player;
    private int difference;
    public GameObject skinMenuItems;

    /// <summary>
    /// Saved selections captured in Start before any click or reset changes them;
    /// cancelButtonClicked writes these back and reloads the matching textures.
    /// </summary>
    private string beard;
    private string moustache;
    private string hair;
    private string gloveTextures;
    private string shortTextures;
    private string skinTextures;
    private string tatoosTextures;

    public Material OwnPlayerGlovesMaterial;
    public Material OwnPlayerBodyMaterial;
    public Material OwnPlayerTattooMaterial;
    public Material OwnPlayerShortsMaterial;
    /// <summary>
    /// Price labels of the item buttons. Awake writes price i into label i from index 1 and
    /// destroys a label's parent, the whole button, once the matching item is unlocked.
    /// </summary>
    public UILabel[] itemPrices;
    /// <summary>
    /// Used in place of itemPrices by the skin menu, with the same index mapping and unlock check.
    /// </summary>
    public UILabel[] skinPrices;
    public UILabel buyButtonPriceLabel;
    public GameObject buyButtonWidget;
	public GameObject colorPickerWidget;

    /// <summary>
    /// Set by back and cancel so that OnDisable, which runs when the root is destroyed, does not
    /// cancel a second time; OnDisable clears it again.
    /// </summary>
    private bool isCancelButtonClicked = false;
    /// <summary>
    /// Set by reset and cleared by the next item click; while it is set, back keeps the reset
    /// values instead of saving the clicked item.
    /// </summary>
    private bool isResetButtonClicked = false;

    /// <summary>
    /// Unlock key prefix of the open menu; with "Beard_" and item 3 the key checked and unlocked is
    /// "Beard_3".
    /// </summary>
    private string key;
    /// <summary>
    /// Item number parsed from the last clicked button's name; 0 means nothing has been clicked
    /// yet.
    /// </summary>
    private int buttonNumber = 0;
    private int currentItemPrice = 0;

    public enum PostMenuState
    {
        TRUE,
        FALSE
    }

    public enum customPlayerMenuState 
    {
        MAIN_CUSTOMMENU_STATE,
        GLOVE_MENU,
        MOUSTACHE_MENU,
        BEARD_MENU,
        SKIN_MENU,
        HAIR_MENU,
        SHORTS_MENU,
        TATTOO_MENU
    }
    private GameObject header;

	// Use this for initialization
	void Start () 
    {
		MenuManager.state = MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU;
        state = PostMenuState.TRUE;
        // Stays hidden until an item click decides whether the item can be bought.
        buyButtonWidget.SetActive(false);
        header = GameObject.FindGameObjectWithTag("Header");
        // The home button stays disabled while this menu is open; back and exitButtonClicked
        // enable it again.
        header.GetComponent<HeaderMenuListener>().disableHomeButton();
        // Start runs after Awake, before any click, so these reads hold the values that were saved
        // when the menu opened.
        beard = GameConstants.getBeard();
        moustache = GameConstants.getMoustache();
        hair = GameConstants.getHair();
        gloveTextures = GameConstants.getGloves();
        shortTextures = GameConstants.getShorts();
        skinTextures = GameConstants.getSkin();
        tatoosTextures = GameConstants.getTattoo();
        print("Skin Color: " + skinTextures);
	}

    void Awake()
    {
        // Scene objects are found by tag. The branches below play animations on the object tagged
        // MyPlayer, so it must exist when this menu is created.
        PlayerHead = GameObject.FindGameObjectWithTag("PlayerHead");
        LeftHand = GameObject.FindGameObjectWithTag("leftHand");
        RightHand = GameObject.FindGameObjectWithTag("rightHand");
        PlayerHead = GameObject.FindGameObjectWithTag("PlayerHead");
        Player = GameObject.FindGameObjectWithTag("MyPlayer");
        // Each branch sets the key prefix, shows the colour picker only for beard, hair and
        // moustache, loads its pack, parents it with makeParent and fills labels from index 1, so
        // label 0 keeps its existing text.
        if (customMenuState == customPlayerMenuState.GLOVE_MENU)
        {
            key = "Glove_";
			colorPickerWidget.SetActive(false);
            childPrefab = Instantiate(Resources.Load("SubMenus/GlovePack")) as GameObject;
            Player.GetComponent<Animation>().Play("idle_1");
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.glovePrice[i];
                if (GameConstants.isItemUnlocked(key + i))
                {
                    Destroy (itemPrices[i - 1].gameObject.transform.parent.gameObject);
                }
            }

        }

        else if (customMenuState == customPlayerMenuState.BEARD_MENU)
        {
            key = "Beard_";
			colorPickerWidget.SetActive(true);
            Player.GetComponent<Animation>().Play("idle");
            childPrefab = Instantiate(Resources.Load("SubMenus/BeardPack")) as GameObject;
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.beardPrice[i];
            }
        }
        else if (customMenuState == customPlayerMenuState.HAIR_MENU)
        {
            key = "Hair_";
			colorPickerWidget.SetActive(true);
            Player.GetComponent<Animation>().Play("idle");
            childPrefab = Instantiate(Resources.Load("SubMenus/HairsPack")) as GameObject;
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.hairPrice[i];
            }
        }
        else if (customMenuState == customPlayerMenuState.MOUSTACHE_MENU)
        {
            key = "Moustache_";
			colorPickerWidget.SetActive(true);
            Player.GetComponent<Animation>().Play("idle");
            childPrefab = Instantiate(Resources.Load("SubMenus/MoustachePack")) as GameObject;
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.moustachePrice[i];
            }
        }
        else if (customMenuState == customPlayerMenuState.SHORTS_MENU)
        {
            key = "Short_";
			colorPickerWidget.SetActive(false);
            childPrefab = Instantiate(Resources.Load("SubMenus/ShortsPack")) as GameObject;
            Player.GetComponent<Animation>().Play("idle");
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.shortsPrice[i];
            }
        }
        else if (customMenuState == customPlayerMenuState.SKIN_MENU)
        {
            // The skin menu turns on its own item group and fills skinPrices instead of
            // itemPrices.
            skinMenuItems.SetActive(true);
            key = "Skin_";
			colorPickerWidget.SetActive(false);
            childPrefab = Instantiate(Resources.Load("SubMenus/SkinColorPack")) as GameObject;
            Player.GetComponent<Animation>().Play("idle");
            makeParent();
            for (int i = 1; i < skinPrices.Length; i++)
            {
                skinPrices[i].text = string.Empty + itemsPriceMenu.skinPrice[i];
            }
        }
        else if (customMenuState == customPlayerMenuState.TATTOO_MENU)
        {
            key = "Tattoo_";
			colorPickerWidget.SetActive(false);
            childPrefab = Instantiate(Resources.Load("SubMenus/TattooPack")) as GameObject;
            Player.GetComponent<Animation>().Play("idle");
            makeParent();
            for (int i = 1; i < itemPrices.Length; i++)
            {
                itemPrices[i].text = string.Empty + itemsPriceMenu.tattoosPrice[i];
            }
        }
        // Item number i maps to label i-1. With key "Hair_" and Hair_2 unlocked, the button
        // holding itemPrices[1] is destroyed. Both arrays are checked with the current key,
        // whichever menu is open.
        for (int i = 1; i <= itemPrices.Length; i++)
        {
            if (GameConstants.isItemUnlocked(key + i))
            {
                Destroy (itemPrices[i - 1].gameObject.transform.parent.gameObject);
            }
        }
        for (int i = 1; i <= skinPrices.Length; i++)
        {
            if (GameConstants.isItemUnlocked(key + i))
            {
                Destroy (skinPrices[i - 1].gameObject.transform.parent.gameObject);
            }
        }
    }

    /// <summary>
    /// Keeps the last clicked item unless reset was pressed after it; with no click (buttonNumber 0)
    /// the saved values stay as they were.
    /// </summary>
    public void backButtonClicked()
    {
        if (!isResetButtonClicked && buttonNumber != 0)
        {
            if (customMenuState == customPlayerMenuState.BEARD_MENU)
            {
                // Beard, moustache and hair are saved as prefixed names, and the other items as
                // the bare number in text, such as "3".
                GameConstants.setBeard("Beard_" + buttonNumber);
            }
            else if (customMenuState == customPlayerMenuState.MOUSTACHE_MENU)
            {
                GameConstants.setMoustache("Mustache_" + buttonNumber);
            }
            else if (customMenuState == customPlayerMenuState.HAIR_MENU)
            {
                GameConstants.setHair("Hair_" + buttonNumber);
                print ("Hairs: " + GameConstants.getHair());
            }
            else if (customMenuState == customPlayerMenuState.SHORTS_MENU)
            {
                GameConstants.setShorts(string.Empty + buttonNumber);
            }
            else if (customMenuState == customPlayerMenuState.GLOVE_MENU)
            {
                GameConstants.setGloves(string.Empty + buttonNumber);
            }
            else if (customMenuState == customPlayerMenuState.SKIN_MENU)
            {
                GameConstants.setSkin(string.Empty + buttonNumber);
            }
            else if (customMenuState == customPlayerMenuState.TATTOO_MENU)
            {
                GameConstants.setTattoo(string.Empty + buttonNumber);
            }
        }
        customMenuState = customPlayerMenuState.MAIN_CUSTOMMENU_STATE;
        // Marks this as a deliberate exit, so OnDisable skips the cancel when the root below is
        // destroyed.
        isCancelButtonClicked = true;
        Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
        header.GetComponent<HeaderMenuListener>().enableHomeButton();
        Destroy(transform.root.gameObject);
    }

    /// <summary>
    /// Puts the loaded pack under parentPrefab at the parent's origin, unrotated and at unit scale.
    /// childPrefab must already be instantiated, so every Awake branch loads it before calling
    /// this.
    /// </summary>
    public void makeParent()
    {
        childPrefab.transform.parent = parentPrefab.transform;
        childPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
        childPrefab.transform.localPosition = new Vector3(0f,0f,0f);
        childPrefab.transform.localRotation= Quaternion.Euler(0f, 0f, 0f);
    }

    public void ItemButtonClicked(GameObject buttonClicked)
    {
        // The button's GameObject name must be plain integer text, or int.Parse throws. The price
        // is read at index buttonNumber-1, so button "1" costs price[0].
        buttonNumber = int.Parse(buttonClicked.name);
        // A fresh click undoes a pending reset, so back saves this item again.
        isResetButtonClicked = false;
        if (customMenuState == customPlayerMenuState.BEARD_MENU)
        {
            currentItemPrice = itemsPriceMenu.beardPrice[buttonNumber - 1];
            // Beard, moustache and hair only record the number in SetupMyPlayerScript and rebuild
            // the player. The other items also swap the texture on a material asset, which changes
            // every renderer using that material.
            SetupMyPlayerScript.beardNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.MOUSTACHE_MENU)
        {
            currentItemPrice = itemsPriceMenu.moustachePrice[buttonNumber - 1];
            SetupMyPlayerScript.moustacheNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.HAIR_MENU)
        {
            currentItemPrice = itemsPriceMenu.hairPrice[buttonNumber - 1];
            SetupMyPlayerScript.hairNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.GLOVE_MENU)
        {
            currentItemPrice = itemsPriceMenu.glovePrice[buttonNumber - 1];
            // Gloves are previewed through the material alone, without a player rebuild.
            OwnPlayerGlovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_" + buttonNumber) as Texture2D;
            SetupMyPlayerScript.gloveNo = buttonNumber;
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.SHORTS_MENU)
        {
            currentItemPrice = itemsPriceMenu.shortsPrice[buttonNumber - 1];
            OwnPlayerShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_" + buttonNumber) as Texture2D;
            SetupMyPlayerScript.shortNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.TATTOO_MENU)
        {
            currentItemPrice = itemsPriceMenu.tattoosPrice[buttonNumber - 1];
            OwnPlayerTattooMaterial.mainTexture = Resources.Load("Textures/BodyTattoos/BodyTattoos_" + buttonNumber) as Texture2D;
            SetupMyPlayerScript.tattooNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
        else if (customMenuState == customPlayerMenuState.SKIN_MENU)
        {
            currentItemPrice = itemsPriceMenu.skinPrice[buttonNumber - 1];
            OwnPlayerBodyMaterial.mainTexture = Resources.Load("Textures/SkinColor/Skin_" + buttonNumber) as Texture2D;
            SetupMyPlayerScript.skinNo = buttonNumber;
            reInstantiatePlayer();
            setBuyButtonValues();
        }
    }

    /// <summary>
    /// Destroy takes effect at frame end, so the new player is created 0.1 s later, after the old
    /// one has gone; a click before then moves that rebuild on instead of adding a second one.
    /// </summary>
    private void reInstantiatePlayer()
    {
        Destroy(GameObject.FindGameObjectWithTag("MyPlayer"));
        CancelInvoke("instantiatePlayer");
        Invoke("instantiatePlayer", 0.1f);
    }

    private void instantiatePlayer()
    {
        // Creates the menu player from its prefab, plays idle, and adds one full 360-degree turn
        // about y over 4 seconds.
        GameObject player = Instantiate(Resources.Load("Prefabs/Player_Menu")) as GameObject;
        player.GetComponent<Animation>().Play("idle");
        iTween.RotateAdd(player, iTween.Hash("y", 360, "Time", 4f));
    }

    private void resetPlayerForPlacement()
    {
    }

    /// <summary>
    /// Restores only the item of the open menu. Beard, moustache and hair get their saved names
    /// back, and the other items also get their texture reloaded from the captured number. The
    /// player is then rebuilt and the menu left after a delay.
    /// </summary>
    public void cancelButtonClicked()
    {
        // Set first, so the destroy in exitButtonClicked does not make OnDisable call this again.
        isCancelButtonClicked = true;
        MenuManager.state = MenuManager.MenuState.CUSTOMIZE_MENU;
        if (customMenuState == customPlayerMenuState.BEARD_MENU)
        {
            GameConstants.setBeard(beard);
        }
        else if (customMenuState == customPlayerMenuState.MOUSTACHE_MENU)
        {
            GameConstants.setMoustache(moustache);
        }
        else if (customMenuState == customPlayerMenuState.HAIR_MENU)
        {
            GameConstants.setHair(hair);
        }
        else if (customMenuState == customPlayerMenuState.GLOVE_MENU)
        {
            OwnPlayerGlovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_" + gloveTextures) as Texture2D;
            GameConstants.setGloves(gloveTextures);
        }
        else if (customMenuState == customPlayerMenuState.SHORTS_MENU)
        {
            OwnPlayerShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_" + shortTextures) as Texture2D;
            GameConstants.setShorts(shortTextures);
        }
        else if (customMenuState == customPlayerMenuState.SKIN_MENU)
        {
            OwnPlayerBodyMaterial.mainTexture = Resources.Load("Textures/SkinColor/Skin_" + skinTextures) as Texture2D;
            GameConstants.setSkin(skinTextures);
        }
        else if (customMenuState == customPlayerMenuState.TATTOO_MENU)
        {
            OwnPlayerTattooMaterial.mainTexture = Resources.Load("Textures/BodyTattoos/BodyTattoos_" + tatoosTextures) as Texture2D;
            GameConstants.setTattoo(tatoosTextures);
        }
        reInstantiatePlayer();
        // Pending Invoke calls are dropped when a component is destroyed. Waiting 0.2 s lets the
        // rebuild queued for 0.1 s run before the root goes.
        Invoke("exitButtonClicked", 0.2f);
    }

    /// <summary>
    /// Called by name through Invoke from cancelButtonClicked; it ends the menu the same way back
    /// does.
    /// </summary>
    void exitButtonClicked()
    {
        Instantiate(Resources.Load("Menus/PlayerCustomizationMenu"));
        header.GetComponent<HeaderMenuListener>().enableHomeButton();
        Destroy(transform.root.gameObject);
    }

    /// <summary>
    /// Beard, moustache and hair are removed: the tagged object is destroyed on the live player and
    /// the saved value cleared. Gloves, shorts and skin go back to item 1, and the tattoo goes to
    /// item 0.
    /// </summary>
    public void defaultResetButtonClicked()
    {
        print ("Default reset");
        isResetButtonClicked = true;
        if (customMenuState == customPlayerMenuState.BEARD_MENU)
        {
            Destroy(GameObject.FindGameObjectWithTag("Beard"));
            GameConstants.setBeard(string.Empty);
        }
        else if (customMenuState == customPlayerMenuState.MOUSTACHE_MENU)
        {
            Destroy(GameObject.FindGameObjectWithTag("Moustache"));
            GameConstants.setMoustache(string.Empty);
            print ("Get Mustache: " + GameConstants.getMoustache());
        }
        else if (customMenuState == customPlayerMenuState.HAIR_MENU)
        {
            Destroy(GameObject.FindGameObjectWithTag("Hair"));
            GameConstants.setHair(string.Empty);
        }
        else if (customMenuState == customPlayerMenuState.GLOVE_MENU)
        {
            OwnPlayerGlovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_" + 1 ) as Texture2D;
            GameConstants.setGloves(string.Empty + 1);
        }
        else if (customMenuState == customPlayerMenuState.SHORTS_MENU)
        {
            OwnPlayerShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_" + 1 ) as Texture2D;
            GameConstants.setShorts(string.Empty + 1);
        }
        else if (customMenuState == customPlayerMenuState.SKIN_MENU)
        {
            OwnPlayerBodyMaterial.mainTexture = Resources.Load("Textures/SkinColor/Skin_" + 1 ) as Texture2D;
            GameConstants.setSkin(string.Empty + 1);
        }
        else if (customMenuState == customPlayerMenuState.TATTOO_MENU)
        {
            // The tattoo is reset only when the value captured in Start is not empty; otherwise
            // nothing changes for this menu.
            if (tatoosTextures != string.Empty)
            {
                OwnPlayerTattooMaterial.mainTexture = Resources.Load("Textures/BodyTattoos/BodyTattoos_" + 0 ) as Texture2D;
                GameConstants.setTattoo(string.Empty + 0);
            }
        }
        // After reset the buy button stays hidden until the next item click sets it again.
        buyButtonWidget.SetActive(false);
    }

    /// <summary>
    /// Works on buttonNumber and currentItemPrice from the last click. With 500 coins and a price
    /// of 200, the item's button is removed, coins become 300, key plus number is unlocked and the
    /// header count is refreshed.
    /// </summary>
    public void buyButtonClicked()
    {
        if (GameConstants.getCoins() >= currentItemPrice)
        {
            Destroy(itemPrices[buttonNumber - 1].gameObject.transform.parent.gameObject);
            GameConstants.updateCoins(GameConstants.getCoins() - currentItemPrice);
            GameConstants.unlockItem(key + string.Empty + buttonNumber);
            GameObject.FindGameObjectWithTag("Header").GetComponent<HeaderMenuListener>().updateCoins();
            buyButtonWidget.SetActive(false);
        }
        else
        {
            // Stores the shortfall, for example a price of 200 with 150 coins gives 50, subscribes
            // to the dialog's confirm event and opens the insufficient-coins dialog.
            GameConstants.neededCoins = currentItemPrice - GameConstants.getCoins();
            InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked += new InsufficientAmountDialogListener.OnClickEvent(AlertDialogConfirmButtonClicked);
            InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
            AlertDialogManager.enableCloseButton = true;
            Instantiate(Resources.Load("SubMenus/InsufficientAmoutDialog")); 
        }
    }

    void AlertDialogConfirmButtonClicked()
    {
        Debug.Log("onclick Event recieved in button listener");
        // Unsubscribes this handler when the dialog's confirm fires; removing a new delegate works
        // because delegates with the same target and method compare equal.
        InsufficientAmountDialogListener.AlertDialogConfirmButtonClicked -= new InsufficientAmountDialogListener.OnClickEvent(AlertDialogConfirmButtonClicked);
    }

    /// <summary>
    /// The price label is always updated. The buy button appears only for a locked item other than
    /// item 1, and item 1 never shows it, locked or not.
    /// </summary>
    private void setBuyButtonValues()
    {
        buyButtonPriceLabel.text = string.Empty + currentItemPrice;
        if (GameConstants.isItemUnlocked(key + string.Empty + buttonNumber))
        {
            buyButtonWidget.SetActive(false);
        }
        else if (buttonNumber == 1)
        {
            buyButtonWidget.SetActive(false);
        }
        else
        {
            buyButtonWidget.SetActive(true);
        }
    }

    void OnApplicationPause()
    {
        Debug.Log("Pause Function called ...");
    }

    /// <summary>
    /// Any disable that back or cancel did not flag runs cancel, so the preview is reverted. The
    /// flag is then cleared, so the next disable is checked again.
    /// </summary>
    void OnDisable()
    {
        Debug.Log("Disable Function from Post customization Menu");
        if (!isCancelButtonClicked)
        {
            Debug.Log("Disable Function called due to to force exit.");
            cancelButtonClicked();
        }
        isCancelButtonClicked = false;
    }
}

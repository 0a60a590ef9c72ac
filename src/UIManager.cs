/*
 * Drives the lobby and match menus as a scene singleton. Its button handlers switch which panels
 * are active, fire Animator triggers such as Hide and RollOut, and hand the real work to other
 * managers' singletons for the shop, store, friends, leaderboard, matchmaking, PlayFab and Photon.
 * DisplayStore, BackFromInventory and ReturnToDefaultCharacterPos all start the same camera move
 * back to InitialCameraPos, and Update carries it out over later frames through startTime,
 * journeyLength and isTranslateToInitialPos. The challenge buttons compare the local currency
 * balance with the mode's fee before starting matchmaking. A repeating call set up in Start
 * refreshes the online player count every two seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class UIManager : MonoBehaviour
{

    /// <summary>
    /// Set by the first Awake and read both by this class's own methods and by outside callers
    /// through UIManager.instance.
    /// </summary>
    public static UIManager instance = null;

    public GameObject DrawYourGunNowText;
    public GameObject MainMenu;
    public GameObject Ingame;
    public GameObject ShootingButton;
    public GameObject StopWatch;
    public Image StopWatchFiller;
    public GameObject DrawYourWeaponTextObject;
    public Text ReadyGoText;
    public GameObject ReadyButton;
    public GameObject CountDownTextObject;
    public GameObject LowerMenu;
    public GameObject NoEdgeMenu;
    public GameObject UI_Inventory;
    public GameObject UI_SocialAndFriends;
    public GameObject UI_Leaderboard;
    public GameObject UI_Store;

    public GameObject GoldBuyButton;
    public GameObject CashBuyButton;
    public GameObject SelectButton;
    public GameObject SelectedButton;
    public Text CashPriceText;
    public Text GoldPriceText;
    public GameObject Loading;
    public Text NickNameText;
    public GameObject DisplayNamePopup;


    public GameObject SocialAndFriendsMiddle;
    public GameObject LeaderboardMiddle;
    public GameObject StoreMiddle;
    public GameObject ChallengeModes;
    public GameObject StoreDimmer;

    public Text LocalNameText;
    public Text LocalKillsText;
    public Text LocalDeathsText;
    public Text LocalFastestKillText;
    public Text LocalSilverCountText;
    public Text LocalGoldCountText;
    public Text OpponentNameText;
    public Text OpponentKillsText;
    public Text OpponentDeathsText;
    public Text OpponentFastestKillText;
    public Text OpponentSilverCountText;
    public Text OpponentGoldCountText;

    public float LerpingSpeed = 1.0f;

    public bool isVSTransition = false;

    public GameObject RockeyFeesSilverIcon;
    public GameObject RockeyFeesGoldIcon;
    public GameObject RockeyRewardSilverIcon;
    public GameObject RockeyRewardGoldIcon;

    public GameObject ProFeesSilverIcon;
    public GameObject ProFeesGoldIcon;
    public GameObject ProRewardSilverIcon;
    public GameObject ProRewardGoldIcon;

    public GameObject NewbieFeesSilverIcon;
    public GameObject NewbieFeesGoldIcon;
    public GameObject NewbieRewardSilverIcon;
    public GameObject NewbieRewardGoldIcon;

    public GameObject SilverCashDrop;
    public GameObject GoldCashDrop;
    public GameObject SilverCashAddition;
    public GameObject GoldCashAddition;

    public GameObject CustomChallengeSidePopup;
    public GameObject NotEnoughSilverPopup;
    public GameObject NotEnoughGoldPopup;

    public GameObject InitialCameraPos;
    /// <summary>
    /// startTime, journeyLength and isTranslateToInitialPos are the shared state of the camera
    /// move. DisplayStore, BackFromInventory and ReturnToDefaultCharacterPos set all three, and
    /// Update reads them and ends the move.
    /// </summary>
    float startTime;
    float journeyLength;
    bool isTranslateToInitialPos;
    public Text MatchSpecsText;
    public GameObject FriendlyTimeoutPopup;
    public GameObject SemiFullLoading;

    public GameObject NoCrosshairTextObject;
    public GameObject MiddleInventory;

    public GameObject AlreadyFriendsPopup;
    public GameObject FriendAddedPopup;

    public GameObject CancelMatchButton;

    public GameObject UITutorial;

    public GameObject RoomIsFullPopup;

    public GameObject MainLobbySelection;
    public GameObject RoomsSelection;
    public GameObject RoomCreation;
    public GameObject CustomRoomCreateionPopup;
    public GameObject RoomsSelectionLoading;
    public GameObject RoomDoesNotExist;

    public Text OnlinePlayersText;



    /// <summary>
    /// Holds the nickname as typed, before FixText reshapes it for display; SubmitDisplayName sends
    /// this value rather than the shown text.
    /// </summary>
    public string unFixedText = string.Empty;

    /// <summary>
    /// The first UIManager to wake becomes instance, and any later copy destroys its whole
    /// GameObject, not just this component, so other components on that object are destroyed with
    /// it.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Start()
    {
        // The method is looked up by its name string, so renaming GetCurrentOnlinePlayersNumbers
        // silently stops the refresh. The first call comes after 2 s, then one follows every 2 s.
        InvokeRepeating("GetCurrentOnlinePlayersNumbers", 2.0f, 2.0f);
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {

            RemoveDisplayNamePopup();
            instance.Loading.SetActive(true);
            // The scene is cleaned and the selected character and gun are re-initialised only when
            // both prefabs are assigned. Otherwise only the popup and Loading changes above take
            // effect.
            if (LocalPlayerInventory.instance.CurrentSelectedGun.GunPrefab != null && LocalPlayerInventory.instance.CurrentSelectedCharacter.CharacterPrefab != null)
            {
                SceneObjectsHolder.instance.CleanAndReassign();
                LocalPlayerInventory.instance.InitSelectedCharacterGunOnLaunch();
            }
        }
    }
    private void Update()
    {
        // Moves shorter than 0.3 units never run: they end at once, so ReturnToDefaultCharacterPos
        // can start a new move.
        if (isTranslateToInitialPos && journeyLength < 0.3f)
        {
            isTranslateToInitialPos = false;
        }
        if (isTranslateToInitialPos)
        {
            // The distance covered grows linearly with the time since startTime, scaled by
            // LerpingSpeed.
            float distCovered = (Time.time - startTime) * LerpingSpeed;
            // The check above leaves journeyLength at 0.3 or more here, so this never divides by
            // zero. Example: journeyLength 5 and LerpingSpeed 1 give 0.2 after 1 s and reach 0.4
            // after 2 s.
            float fracJourney = distCovered / journeyLength;

            // The move is marked finished once fracJourney reaches 0.4, but the lerp below still
            // runs on that same frame.
            if (fracJourney >= 0.4f)
            {
                isTranslateToInitialPos = false;
            }


            // Each frame lerps from the camera's current pose, not from the pose at startTime, so
            // it closes that fraction of the gap that remains and the camera eases in rather than
            // moving at a constant speed.
            Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, InitialCameraPos.transform.position, fracJourney);
            Camera.main.transform.rotation = Quaternion.Lerp(Camera.main.transform.rotation, InitialCameraPos.transform.rotation, fracJourney);
        }
    }
    public void EnableCancelButton()
    {
        CancelMatchButton.SetActive(true);
    }

    public void StartGameButton()
    {
        MainMenu.SetActive(false);
        Ingame.SetActive(true);
        GameTransitionManager.instance.StartGame();
    }

    public void DisplayInventory()
    {
        UI_SocialAndFriends.SetActive(false);
        UI_Inventory.SetActive(true);
        UI_Leaderboard.SetActive(false);
        UI_Store.SetActive(false);
        LowerMenu.GetComponent<Animator>().SetTrigger("Hide");

        // The character showroom is set and the gun item hidden before Inventory_CharactersButton
        // hands over to ShopManager.CharactersSelection.
        ShopManager.instance.IsCharacterShowRoom = true;
        ShopManager.instance.activeGunItem.SetActive(false);
        ShopManager.instance.IsGunShowRoom = false;
        Inventory_CharactersButton();
    }

    public void DisplaySocialAndFriends()
    {
        UI_Inventory.SetActive(false);
        UI_SocialAndFriends.SetActive(true);
        UI_Leaderboard.SetActive(false);
        SocialAndFriendsMiddle.SetActive(true);
        UI_Store.SetActive(false);
        LowerMenu.GetComponent<Animator>().SetTrigger("Hide");
        // Each time the panel opens, the friends list tab is selected.
        FriendsManager.instance.MyFriendsSelection();
    }
    public void DisplayLeaderboard()
    {
        // The flag is set before TranslateToLeaderboard runs, and BackFromLeaderboard clears it
        // again.
        LeaderboardManager.instance.IsLeaderboardActive = true;
        instance.UI_Leaderboard.SetActive(true);
        instance.UI_Inventory.SetActive(false);
        instance.UI_SocialAndFriends.SetActive(false);
        UI_Store.SetActive(false);
        instance.LowerMenu.GetComponent<Animator>().SetTrigger("Hide");
        LeaderboardManager.instance.TranslateToLeaderboard();
    }

    public void DisplayStore()
    {
        ShopManager.instance.IsGunShowRoom = false;
        ShopManager.instance.IsCharacterShowRoom = false;
        // Resetting startTime makes Update measure the move's progress from this call.
        startTime = Time.time;
        // The distance is captured once here. Update divides by it, and Update ends the move at once
        // when the distance is under 0.3.
        journeyLength = Vector3.Distance(Camera.main.transform.position, InitialCameraPos.transform.position);
        // Update starts moving the camera on the next frame; while this flag is set,
        // ReturnToDefaultCharacterPos will not start a move of its own.
        isTranslateToInitialPos = true;
        ShopManager.instance.ReturnToCurrentlySelected();
        ShopManager.instance.activeGunItem.SetActive(false);
        MiddleInventory.SetActive(false);

        StoreDimmer.SetActive(true);
        UI_Inventory.SetActive(false);
        UI_SocialAndFriends.SetActive(false);
        UI_Leaderboard.SetActive(false);
        UI_Store.SetActive(true);
        StoreMiddle.SetActive(true);

        StoreManager.instance.GoldSelection();
        LowerMenu.GetComponent<Animator>().SetTrigger("Hide");

        // Each lobby panel is checked with activeSelf, so only a panel still showing receives the
        // RollOut trigger when the store opens.
        if (MainLobbySelection.activeSelf)
        {
            MainLobbyRollOut();
        }
        if (RoomsSelection.activeSelf)
        {
            RoomsSelectionRollOut();
        }
        if (CustomRoomCreateionPopup.activeSelf)
        {
            RoomCreationRollOut();
        }
    }

    public void BackFromStore()
    {
        StoreDimmer.SetActive(false);
        NoEdgeMenu.GetComponent<Animator>().SetTrigger("Hide");
        // The gold tab is selected again on leaving the store, just as DisplayStore selects it on
        // entry.
        StoreManager.instance.GoldSelection();
        StoreMiddle.SetActive(false);
    }
    public void BackFromFriendsAndSocial()
    {
        NoEdgeMenu.GetComponent<Animator>().SetTrigger("Hide");
        FriendsManager.instance.MyFriendsSelection();
        SocialAndFriendsMiddle.SetActive(false);
    }
    /// <summary>
    /// Unlike ReturnToDefaultCharacterPos, this does not check isTranslateToInitialPos, so a move
    /// already under way restarts with a new startTime and distance.
    /// </summary>
    public void BackFromInventory()
    {
        ShopManager.instance.IsGunShowRoom = false;
        ShopManager.instance.IsCharacterShowRoom = false;
        NoEdgeMenu.GetComponent<Animator>().SetTrigger("Hide");
        startTime = Time.time;
        journeyLength = Vector3.Distance(Camera.main.transform.position, InitialCameraPos.transform.position);
        isTranslateToInitialPos = true;
        ShopManager.instance.ReturnToCurrentlySelected();
        ShopManager.instance.activeGunItem.SetActive(false);
    }
    public void ReturnToDefaultCharacterPos()
    {
        // The guard stops a second call from restarting a move part-way through. The gun is shown
        // again and the VS screen rolled out only when a new move actually starts.
        if (!isTranslateToInitialPos)
        {
            isVSTransition = false;
            startTime = Time.time;
            ShopManager.instance.activeGunItem.SetActive(true);
            journeyLength = Vector3.Distance(Camera.main.transform.position, InitialCameraPos.transform.position);
            isTranslateToInitialPos = true;
            MatchMakingManager.instance.VSScreen.GetComponent<Animator>().SetTrigger("RollOut");
        }
        // These resets run whether or not a move was started, so the match mode and the custom
        // room phase always return to None.
        MatchMakingManager.instance.BeginFriendlyMatchTimeout = false;
        MatchMakingManager.instance.CurrentMatchMode = MatchMakingManager.MatchMode.None;
        CustomRoomsManager.instance.CurrentPhase = CustomRoomsManager.CustomRoomPhase.None;
    }
    public void BackFromLeaderboard()
    {
        LeaderboardManager.instance.IsLeaderboardActive = false;
        NoEdgeMenu.GetComponent<Animator>().SetTrigger("Hide");
        LeaderboardManager.instance.SilverSelection();
        LeaderboardMiddle.SetActive(false);
        // LeaderboardManager moves the view back to the character after the leaderboard is reset
        // to its silver tab.
        LeaderboardManager.instance.ReturnToCharacterPos();
    }

    public void ShootButtonPressed()
    {
        ShootingManager.instance.Shoot();
    }

    /// <summary>
    /// Button states for UpdateShopPurchaseButtons: Cash and Gold show a buy button with its price,
    /// Purchased shows Select, and Selected shows the selected marker.
    /// </summary>
    public enum PurchaseMethod
    {
        Cash,
        Gold,
        Purchased,
        Selected
    }

    /// <summary>
    /// Exactly one of the four buttons is shown for each state. Only Cash and Gold write a price,
    /// so Purchased and Selected leave the price texts as they were. The amounts default to 0, so
    /// calling with Gold and no amount shows 0.
    /// </summary>
    public void UpdateShopPurchaseButtons(PurchaseMethod _method, uint _cashAmount = 0, uint _goldAmount = 0)
    {
        switch (_method)
        {
            case PurchaseMethod.Cash:

                GoldBuyButton.SetActive(false);
                SelectButton.SetActive(false);
                CashBuyButton.SetActive(true);
                SelectedButton.SetActive(false);
                CashPriceText.text = _cashAmount.ToString();

                break;

            case PurchaseMethod.Gold:

                GoldBuyButton.SetActive(true);
                SelectButton.SetActive(false);
                CashBuyButton.SetActive(false);
                SelectedButton.SetActive(false);
                GoldPriceText.text = _goldAmount.ToString();

                break;

            case PurchaseMethod.Purchased:

                GoldBuyButton.SetActive(false);
                SelectButton.SetActive(true);
                CashBuyButton.SetActive(false);
                SelectedButton.SetActive(false);

                break;

            case PurchaseMethod.Selected:

                GoldBuyButton.SetActive(false);
                SelectButton.SetActive(false);
                CashBuyButton.SetActive(false);
                SelectedButton.SetActive(true);

                break;
        }
    }

    /// <summary>
    /// Checks the displayed text for 3 to 25 characters but submits unFixedText, which FixText
    /// fills. For example, a 2-character name shows the Length error, and an empty field does
    /// nothing at all.
    /// </summary>
    public void SubmitDisplayName()
    {
        if (!string.IsNullOrEmpty(NickNameText.text))
        {
            if (NickNameText.text.Length > 2 && NickNameText.text.Length <= 25)
            {
                PlayFabManager.instance.UpdateDisplayName(unFixedText);
            }
            else
            {
                DisplayNamePopup.GetComponent<NicknameValidation>().DisplayErrorPopup(NicknameValidation.ErrorType.Length);
            }
        }
    }

    /// <summary>
    /// Keeps the raw input in unFixedText and writes the ArabicFixer result back into the parent
    /// InputField, so the field shows the reshaped text while the raw text is kept for submission.
    /// </summary>
    public void FixText()
    {
        unFixedText = NickNameText.text;
        NickNameText.gameObject.GetComponentInParent<InputField>().text = ArabicSupport.ArabicFixer.Fix(unFixedText, false, false);
    }

    public void RemoveDisplayNamePopup()
    {
        // Unity's object null check lets Start call this in scenes that have no popup assigned.
        if (DisplayNamePopup)
        {
            DisplayNamePopup.SetActive(false);
        }

    }

    public void DisplayDisplayNamePopup()
    {
        DisplayNamePopup.SetActive(true);
    }

    public void MultiplayerInit()
    {
        MainLobbyRollOut();
        ChallengeModes.SetActive(true);
        // The no-crosshair notice is shown only when PlayFabManager reports ProHasCursor as false.
        NoCrosshairTextObject.SetActive(!PlayFabManager.instance.ProHasCursor);
    }
    public void MainPlayButtonPressed()
    {
        MainLobbySelection.SetActive(true);
    }
    public void OnlineRoomsButtonPressed()
    {
        MainLobbyRollOut();
        RoomsSelectionLoading.SetActive(true);
        PhotonManager.instance.RefreshCustomRoomsList();
        RoomsSelection.SetActive(true);
    }
    /// <summary>
    /// Room navigation rolls out the current panel with its Animator and activates the next one;
    /// the back handlers below reverse these steps.
    /// </summary>
    public void CreateRoomButtonPressed()
    {
        RoomsSelectionRollOut();
        RoomCreation.SetActive(true);

    }
    public void BackButtonFromRoomsCreation()
    {
        RoomCreationRollOut();
        RoomsSelection.SetActive(true);
    }
    public void BackFromRoomsSelection()
    {
        RoomsSelectionRollOut();
        MainLobbySelection.SetActive(true);
    }

    public void MultiplayerModesRollOut()
    {
        ChallengeModes.GetComponent<Animator>().SetTrigger("RollOut");
    }

    public void RoomsSelectionRollOut()
    {
        RoomsSelection.GetComponent<Animator>().SetTrigger("RollOut");
    }

    public void RoomCreationRollOut()
    {
        RoomCreation.GetComponent<Animator>().SetTrigger("RollOut");
    }

    public void MainLobbyRollOut()
    {
        MainLobbySelection.GetComponent<Animator>().SetTrigger("RollOut");
    }

    public void RefreshRoomsButton()
    {
        PhotonManager.instance.RefreshCustomRoomsList();
    }

    /// <summary>
    /// The fee currency code picks the balance to check: "ch" checks Cash and shows the silver
    /// popup, "gd" checks Gold and shows the gold popup, and any other code changes only
    /// MatchSpecsText. A balance equal to the fee passes, so a fee of 100 with a balance of 100
    /// starts matchmaking.
    /// </summary>
    public void NewbieChallenge()
    {
        MatchSpecsText.text = "Newbie Challenge";
        switch (MatchMakingManager.instance.NewbieFeesCurrency)
        {
            case "ch":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Cash) < MatchMakingManager.instance.NewbieFees)
                {
                    DisplayNotEnoughSilverPopup();
                }
                else
                {
                    // The mode panel rolls out only once the fee is affordable; a failed check
                    // leaves it in place and shows the popup instead.
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Newbie);
                }
                break;
            case "gd":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Gold) < MatchMakingManager.instance.NewbieFees)
                {
                    DisplayNotEnoughGoldPopup();
                }
                else
                {
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Newbie);
                }
                break;
        }
    }
    /// <summary>
    /// Runs the same fee check as NewbieChallenge, using RockeyFeesCurrency and RockeyFees, and
    /// starts Rockey matchmaking.
    /// </summary>
    public void RockeyChallenge()
    {
        MatchSpecsText.text = "Rookie Challenge";
        switch (MatchMakingManager.instance.RockeyFeesCurrency)
        {
            case "ch":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Cash) < MatchMakingManager.instance.RockeyFees)
                {
                    DisplayNotEnoughSilverPopup();
                }
                else
                {
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Rockey);
                }
                break;
            case "gd":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Gold) < MatchMakingManager.instance.RockeyFees)
                {
                    DisplayNotEnoughGoldPopup();
                }
                else
                {
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Rockey);
                }
                break;
        }
    }

    /// <summary>
    /// Runs the same fee check again, using ProFeesCurrency and ProFees, and starts Pro
    /// matchmaking.
    /// </summary>
    public void ProChallenge()
    {
        MatchSpecsText.text = "Pro Challenge";
        switch (MatchMakingManager.instance.ProFeesCurrency)
        {
            case "ch":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Cash) < MatchMakingManager.instance.ProFees)
                {
                    DisplayNotEnoughSilverPopup();
                }
                else
                {
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Pro);
                }
                break;
            case "gd":
                if (LocalPlayerInventory.instance.GetCurrencyBalance(ShopData.CurrencyType.Gold) < MatchMakingManager.instance.ProFees)
                {
                    DisplayNotEnoughGoldPopup();
                }
                else
                {
                    MultiplayerModesRollOut();
                    MatchMakingManager.instance.BeginMatchMaking(MatchMakingManager.MatchMode.Pro);
                }
                break;
        }
    }

    public void CancelMatchMaking()
    {
        // The camera return and the match-state reset run first, even when not in a room. Leaving
        // a room also zeroes and stops Photon's matchmaking timer.
        ReturnToDefaultCharacterPos();
        if (PhotonNetwork.inRoom)
        {
            PhotonNetwork.LeaveRoom(true);
            PhotonManager.instance.matchMakingTimer = 0.0f;
            PhotonManager.instance.startTimer = false;
        }
    }

    /// <summary>
    /// Cash maps to the silver objects and Gold to the gold ones. The amount is shown as given,
    /// with no sign added, and activating the object is what displays it.
    /// </summary>
    public void CurrencyDropAnimation(int _amount, ShopData.CurrencyType _type)
    {
        switch (_type)
        {
            case ShopData.CurrencyType.Cash:
                SilverCashDrop.GetComponent<Text>().text = _amount.ToString();
                SilverCashDrop.SetActive(true);
                break;
            case ShopData.CurrencyType.Gold:
                GoldCashDrop.GetComponent<Text>().text = _amount.ToString();
                GoldCashDrop.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Works like CurrencyDropAnimation but adds a plus prefix, so an amount of 50 shows as +50.
    /// </summary>
    public void CurrencyAdditionAnimation(int _amount, ShopData.CurrencyType _type)
    {
        switch (_type)
        {
            case ShopData.CurrencyType.Cash:
                SilverCashAddition.GetComponent<Text>().text = "+" + _amount.ToString();
                SilverCashAddition.SetActive(true);
                break;
            case ShopData.CurrencyType.Gold:
                GoldCashAddition.GetComponent<Text>().text = "+" + _amount.ToString();
                GoldCashAddition.SetActive(true);
                break;
        }
    }

    public void Inventory_GunsButton()
    {
        ShopManager.instance.GunsSelection();
    }
    public void Inventory_CharactersButton()
    {
        ShopManager.instance.CharactersSelection();
    }
    public void Inventory_NextButton()
    {
        ShopManager.instance.NextItem();
    }
    public void Inventory_PreviousButton()
    {
        ShopManager.instance.PreviousItem();
    }
    public void Inventory_SelectButton()
    {
        ShopManager.instance.SelectItem();
    }
    public void Inventory_BuyButton()
    {
        ShopManager.instance.Buy();
    }

    /// <summary>
    /// The two shortage popups are kept exclusive: showing either one hides the other.
    /// </summary>
    public void DisplayNotEnoughSilverPopup()
    {
        NotEnoughSilverPopup.SetActive(true);
        NotEnoughGoldPopup.SetActive(false);
    }

    public void DisplayNotEnoughGoldPopup()
    {
        NotEnoughGoldPopup.SetActive(true);
        NotEnoughSilverPopup.SetActive(false);
    }

    public void MyProfileInfo()
    {
        // Requests the local player's stats through the call used for other players, passing in
        // PlayfabPlayerID.
        PlayFabManager.instance.GetOtherPlayerStats(PlayFabManager.instance.PlayfabPlayerID);
    }

    public void GetCurrentOnlinePlayersNumbers()
    {
        // While Photon is not connected and ready, the text keeps its last value.
        if (!PhotonNetwork.connectedAndReady)
        {
            return;
        }

        int playfabIDOnline = 93;
        // The shown count is the fixed playfabIDOnline value plus Photon's player count, so 7
        // Photon players display as 100.
        int totalNumbersOfPlayers = playfabIDOnline + PhotonNetwork.countOfPlayers;
        // The null check lets the repeating call run in scenes that have no count text.
        if (OnlinePlayersText != null)
        {
            OnlinePlayersText.text = totalNumbersOfPlayers.ToString();
        }
    }

    /// <summary>
    /// Passes the given string straight to Application.OpenURL, so UI buttons can open links.
    /// </summary>
    public void OpenExternalLink(string _link)
    {
        Application.OpenURL(_link);
    }

}

/*
 * Runs the main menu of a Unity car-and-ball game: it shows one screen at a time, keeps coins,
 * unlocks, settings and choices in PlayerPrefs, and passes match setup to the Game and Practice
 * scenes through those keys. Awake applies saved settings and the ball look. Start credits the
 * last match's earnings, signs in to Google Play Games, then reads the saved Win and Round keys to
 * advance or close an eight-team knockout ladder. The ladder lives only in saved keys, so
 * CheckChampionship rebuilds it from them before a result is applied or the ladder is shown.
 * Spending and prizes go through UpdateMoney, and SetSelectedCustom turns saved customization keys
 * into the prefabs' look and engine values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Groups the settings screen's root object and its controls. [Serializable] lets Unity show
    /// and store it as one nested field of settingsPanel in the Inspector. SettingWarmUp sets the
    /// sound and music toggles and the quality and control labels from saved values, and the
    /// settings handlers at the end of the class write them back.
    /// </summary>
    [System.Serializable]
    public class SettingsPanel
    {
        public GameObject settingPanelPrefab;
        public Toggle soundToggle;
        public Toggle musicToggle;
        public Text qualityText;
        public Text controlText;
        public Toggle control1;
        public Toggle control2;
        public Toggle autoGas;

    }
    /// <summary>
    /// Team indexes of the current ladder. Slot 0 stands for the player and is not drawn; slots 1
    /// to 7 hold the opponents drawn by CalculateLadder and are saved as Team2 to Team8. Later
    /// rounds pick from this array by slot, e.g. numbers[random2], so its length of 8 must match
    /// the eight first-round image slots.
    /// </summary>
    public int[] numbers = new int[8];


    /// <summary>
    /// One flag per team index 0 to 23, matching the Range(0, 24) and Range(1, 24) draws; true
    /// means the team is taken and the ladder draw must skip it. It is not saved, so Start marks
    /// the player's team again after each scene load.
    /// </summary>
    private bool[] usedTeams = new bool[24];
    public SettingsPanel settingsPanel;
    public Text tournamentWinsText;
    public Text winsText;

    /// <summary>
    /// Shows the balance. AnimMoney writes intermediate values here while counting and ends on the
    /// exact value of money.
    /// </summary>
    public Text moneyText;

    // Panels
    public GameObject loadingPanel;
    /// <summary>
    /// Loading screen shown by ToPractice; Loading and LoadingTournament show loadingPanel instead.
    /// </summary>
    public GameObject loadingPanel1;
    public GameObject mainPanel;
    public GameObject euro2016Panel;
    public GameObject friendlyPanel;
    public GameObject friendlyPanelMiddle;
    public GameObject selectTeamPanel;
    public GameObject selectHomeTeamPanel;
    public GameObject selectAwayTeamPanel;
    public GameObject mapSelectPanel;
    public GameObject carSelectPanel;
    /// <summary>
    /// Rating prompt that Start opens at 1, 4, 7 and later such win counts while the Rated key is
    /// unset; SwitchStatus(12) and BackToMain hide it again.
    /// </summary>
    public GameObject ratePanel;
    public GameObject popUpPanel;
    public GameObject customizationPanel;
    public GameObject lockPanel;
    public GameObject infoPanel;

    public GameObject menuCar;
    public GameObject playButtonAtMapSelect;

    public GameObject homeFriendlyFlag;
    public GameObject awayFriendlyFlag;

    public GameObject firstLinks;
    public GameObject firstLinksRight;
    public GameObject secondLinks;
    public GameObject secondLinksRight;
    public GameObject championsImage;
    public GameObject forfeitButton;
    public GameObject tournamentGoButton;

    public GameObject upperSelector;

    public Text upBuyPriceText;
    public Text downBuyPriceText;
    public Text buyButtonText;
    public Text buyButtonTopText;

    public Text costumizeTitleTExt;

    // Maps
    public GameObject[] maps;

    // Flags
    public GameObject[] flagPos;
    /// <summary>
    /// Team flag sprites indexed by team index. Index draws in this class reach 23, so it needs at
    /// least 24 entries. The ladder's image slots in flagPos and the friendly flags take their
    /// sprites from here.
    /// </summary>
    public Sprite[] flags;
    /// <summary>
    /// Sprite for the player's own team, placed in ladder slots 0, 8, 12 and 14 as the player
    /// advances; this class reads it but does not assign it.
    /// </summary>
    public Sprite selectedCountry;
    /// <summary>
    /// Sprite of the next tournament opponent, which Loading copies to awayFlag. Each place that
    /// picks a new opponent sets it together with opponent.
    /// </summary>
    private Sprite currentOpponent;


    // Balls
    public Button[] carButtons;


    public Text opponentsText;
    public Text modeText;
    public Text carSelectUnlockText;
    public Text popUpPanelTitleText;

    // Costumization
    public GameObject playerPrefab;
    public GameObject teammatePrefab;
    /// <summary>
    /// Skin materials. Index 0 is free and shown as owned; any other index needs a
    /// Skin&lt;index&gt; key. The saved CurrentSkin value indexes into this array.
    /// </summary>
    public Material[] carMaterials;
    public Material numberMaterial;
    /// <summary>
    /// Symbol textures written into numberMaterial's _MainTex. Index 0 is free; other indexes need
    /// a Number&lt;index&gt; key.
    /// </summary>
    public Texture[] numberTexture;
    public Renderer menuCarRenderer;
    /// <summary>
    /// Top and front prop objects on the menu car, with one of each active at a time. Index 0 of
    /// each list is free; others need a PropsTop&lt;index&gt; or Props&lt;index&gt; key.
    /// </summary>
    public GameObject[] propsTopContainer;
    public GameObject[] propsFrontContainer;
    /// <summary>
    /// Upgrade bar images. Images with an index up to the shown level are green and the rest white,
    /// so level 0 still colors the first image.
    /// </summary>
    public Image[] upgradeImage;
    /// <summary>
    /// Preview indexes for the customization screen. They move with the arrow buttons and nothing
    /// is saved until a buy or select; currentMaterial, currentNumber and currentUpgrade are
    /// reloaded from their keys when a tab opens and when customization ends, so an unsaved preview
    /// is dropped.
    /// </summary>
    int currentMaterial;
    int currentNumber;
    int currentProps;
    int currentPropsTop;
    int currentUpgrade;
    bool[] ownedSkins;
    bool[] ownedNumbers;
    bool[] ownedProps;
    int upgradedLevel;

    // Others Variables
    static int simpleWins = 0;
    /// <summary>
    /// Static, so both counts outlive a scene load, though Start reads them back from PlayerPrefs
    /// anyway. They feed CheckAchievement and CheckLeaderBoard.
    /// </summary>
    static int tournamentWins = 0;
    /// <summary>
    /// Best practice score read in Start for the leaderboard; a score of 0 is not reported.
    /// </summary>
    int practiceScore = 0;

    // Selections

    private int selectedBall = 0;
    public GameObject homeFlag;
    public GameObject awayFlag;
    /// <summary>
    /// Team index of the player, read from SelectedTeam in Start. It is marked in usedTeams so the
    /// ladder draw skips it, and saved as MyCountry when a tournament match loads.
    /// </summary>
    private int selectedTeam = 0;
    /// <summary>
    /// Team index of the next tournament opponent. Loading saves it as Opponent, which Start and
    /// CheckChampionship read back after the scene reloads.
    /// </summary>
    private int opponent = 1;
    /// <summary>
    /// Friendly team picks, set by SelectHomeTeam and SelectAwayTeam and saved by
    /// StartFriendlyMatch as FriendlyHome and FriendlyAway.
    /// </summary>
    private int selectedFriendlyHome = 0;
    private int selectedFriendlyAway = 0;
    // Mode
    private int opponents = 1;
    /// <summary>
    /// Goals needed to win a friendly, 1 to 5, shown as "1 goal" to "5 goals"; opponents above it
    /// is the team size, 1 to 3, shown as 1v1 to 3v3. The arrows and Randomize change both, and
    /// StartFriendlyMatch saves them as ScoreMode and Opponents.
    /// </summary>
    private int mode = 3;
    /// <summary>
    /// Index into maps, loaded from the Map key. Loading and LoadingTournament overwrite that key
    /// before a match, so the menu reopens on the last map played.
    /// </summary>
    private int currentMap = 1;
    /// <summary>
    /// Coin balance; a new save starts with 100. Apart from the load in Awake, this class changes
    /// it only through UpdateMoney, and SaveMoney stores it.
    /// </summary>
    public int money;
    /// <summary>
    /// Highest map index that can be played; NextMap and PrevMap lock any map above it. Nothing in
    /// this class changes it, so indexes 0 to 4 are open.
    /// </summary>
    private int unlockedMaps = 4;
    private bool imBuyingBall = false;
    /// <summary>
    /// Ball index awaiting purchase, set by BuyBall and put back to 0 at the end of YesForBuy.
    /// </summary>
    private int ballToBuy = 0;
    /// <summary>
    /// True once the Rated key exists; only its presence is checked. While false, Start may open
    /// the rating prompt.
    /// </summary>
    private bool rated = false;
    /// <summary>
    /// Allows one menu-ball kick at a time: Update clears it after a hit and ResetBall sets it
    /// again four seconds later.
    /// </summary>
    private bool ballCanBeHit = true;

    // For the not repeat 
    private int random1;
    /// <summary>
    /// Second-round picks: random2 is slot 2 or 3, random3 slot 4 or 5, random4 slot 6 or 7 of
    /// numbers; random5 chooses the other finalist between the random3 and random4 teams, and
    /// random6 chooses between slot 1 and random2 after a first-round loss. random2 to random5 are
    /// saved as Random2 to Random5, so later menu loads replay the same bracket.
    /// </summary>
    private int random2;
    private int random3;
    private int random4;
    private int random5;
    private int random6;

    // Decorations
    public GameObject ball;
    public GameObject ballGame;
    public GameObject ballPractice;
    /// <summary>
    /// Ball materials indexed by the selected ball. SelectedBall must be a valid index into this
    /// array, or the material lookups in Awake and SelectCar throw.
    /// </summary>
    public Material[] ballmat;
    /// <summary>
    /// Ball spawned at ballSpawn from ball; ResetBall destroys and replaces it after each kick.
    /// </summary>
    private GameObject currentBall;
    public Transform ballSpawn;

    /// <summary>
    /// Which customization tab is on, stored from the tab toggles' values. NextCustomization,
    /// PrevCustomization, CheckCustom and BuySelectedCustom test them in the order skin, props,
    /// number, upgrade, so the first true one decides what they act on.
    /// </summary>
    bool skin;
    bool number;
    bool props;
    bool upgrade;


    /// <summary>
    /// Runs before Start, so sound, music and quality are applied and Money is written before Start
    /// credits the last match's earnings.
    /// </summary>
    void Awake()
    {
        
        SettingWarmUp();
     
        winsText.text = "Wins : " + PlayerPrefs.GetInt("SimpleWin", 0);
        tournamentWinsText.text = "Tournament Wins : " + PlayerPrefs.GetInt("TournamentWins", 0);

        // Map defaults to 0 on a new save. For Rated only the key's existence matters, not its
        // value.
        currentMap = PlayerPrefs.GetInt("Map", 0);
        rated = PlayerPrefs.HasKey("Rated");
        money = PlayerPrefs.GetInt("Money", 100);
        // Writing the balance straight back stores the 100-coin starting amount on a new save, so
        // later reads of Money find a stored value.
        SaveMoney();
        // All three ball objects get the saved ball's material, so the menu ball and the ballGame
        // and ballPractice objects agree; e.g. SelectedBall 3 gives each of them ballmat[3].
        selectedBall = PlayerPrefs.GetInt("SelectedBall", 0);
        ballGame.GetComponent<Renderer>().material = ballmat[selectedBall];
        ballPractice.GetComponent<Renderer>().material = ballmat[selectedBall];
        ball.GetComponent<Renderer>().material = ballmat[selectedBall];

    }

    /// <summary>
    /// Restores state left by the previous scene in this order: coins earned, sign-in and stats,
    /// the tournament result held in Win and Round, the rating prompt and customization, and last
    /// the menu ball.
    /// </summary>
    private void Start()
    {
        // Time.timeScale is global and carries across scene loads, so it is put back to normal
        // speed here.
        Time.timeScale = 1;

        // UpdateMoney subtracts its argument, so passing the negative of MoneyEarned adds it: with
        // 300 earned and 1000 saved, money becomes 1300 and the label counts up by 100s.
        // MoneyEarned is then cleared so the same earnings are not credited on the next menu load.
        UpdateMoney(-PlayerPrefs.GetInt("MoneyEarned", 0));
        PlayerPrefs.SetInt("MoneyEarned", 0);

        // Activating the Google Play Games platform makes it the target of the Social calls in
        // this class. Sign-in is requested only when the user is not already signed in, and its
        // result is ignored.
        GooglePlayGames.PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) => { });
        }
        selectedTeam = PlayerPrefs.GetInt("SelectedTeam", 0);
        tournamentWins = PlayerPrefs.GetInt("TournamentWins", 0);
        simpleWins = PlayerPrefs.GetInt("SimpleWin", 0);
        practiceScore = PlayerPrefs.GetInt("BestPracticeScore", 0);

        // Both checks send reports only if Social.localUser is already authenticated when Start
        // reaches them; otherwise nothing is sent on this load.
        CheckAchievement();
        CheckLeaderBoard();

        // First checks
        usedTeams[selectedTeam] = true;


        // Opponent reads as 0 when unset. currentOpponent follows it so Loading can show the right
        // flag even before the ladder is rebuilt.
        opponent = PlayerPrefs.GetInt("Opponent");
        currentOpponent = flags[opponent];
        // Win holds the last tournament result: 0 applies nothing and opens the main menu, 1 takes
        // the win path and 2 the loss path for the saved Round. In each result branch
        // CheckChampionship first restores the ladder from saved keys, then the Simulate call
        // advances or closes it.
        if (PlayerPrefs.GetInt("Win", 0) == 0)
        {
            SwitchStatus(6);
        }
        else if (PlayerPrefs.GetInt("Round", 0) == 0)
        {
            // A non-zero Win while Round is 0 changes nothing on the ladder; the main menu opens
            // with only the first-round link images.
            mainPanel.SetActive(true);
            firstLinks.SetActive(true);
            firstLinksRight.SetActive(true);
            secondLinks.SetActive(false);
            secondLinksRight.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Round", 0) == 1)
        {
            // Round 1 win: the first match is won, and SimulateFirstRoundAfterWin draws the other
            // first-round winners and moves Round to 2.
            if (PlayerPrefs.GetInt("Win", 0) == 1)
            {
               CheckChampionship();
                SimulateFirstRoundAfterWin();
            }
            else if (PlayerPrefs.GetInt("Win", 0) == 2)
            {
                // A loss at any round fills the rest of the bracket at random, and
                // SimulateAllAfterLoose ends the tournament with Round 0.
                CheckChampionship();
                SimulateAllAfterLoose();
            }
            mainPanel.SetActive(false);
            euro2016Panel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Round", 0) == 2)
        {
            // Round 2 win: CheckChampionship replays the saved first round, then
            // SimulateSecondRoundAfterWin draws the other finalist and moves Round to 3.
            if (PlayerPrefs.GetInt("Win", 0) == 1)
            {
                CheckChampionship();
                SimulateSecondRoundAfterWin();
            }
            else if (PlayerPrefs.GetInt("Win", 0) == 2)
            {
                CheckChampionship();
                SimulateAllAfterLoose();
            }
            mainPanel.SetActive(false);
            euro2016Panel.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Round", 0) == 3)
        {
            // Round 3 win: the ladder is replayed up to the final, and SimulateWinTournament
            // crowns the player, pays the prize and puts Round back to 0.
            if (PlayerPrefs.GetInt("Win", 0) == 1)
            {
                CheckChampionship();
                SimulateWinTournament();

            }
            else if (PlayerPrefs.GetInt("Win", 0) == 2)
            {
                CheckChampionship();
                SimulateAllAfterLoose();
            }
            mainPanel.SetActive(false);
            euro2016Panel.SetActive(true);
        }
        // Clearing Win here stops the same result from being applied again on the next menu load.
        // Mode 0 is the tournament default that Loading tests; StartFriendlyMatch sets it to 1 for
        // friendlies.
        PlayerPrefs.SetInt("Win", 0);
        PlayerPrefs.SetInt("Mode", 0);
        // The prompt appears when the win count leaves remainder 1 after division by 3, e.g. at 1,
        // 4 and 7 wins, for as long as Rated is unset.
        if (simpleWins % 3 == 1 && rated == false)
        {
            SwitchStatus(11);
            ratePanel.SetActive(true);
        }

        // SetSelectedCustom reads the saved keys itself, so it does not depend on the preview
        // fields loaded on the following lines.
        SetSelectedCustom();
        currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
        currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
        currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
        currentProps = PlayerPrefs.GetInt("CurrentProps", 0);
        currentPropsTop = PlayerPrefs.GetInt("CurrentPropsTop", 0);

        // The first menu ball is spawned here; after each kick ResetBall replaces it.
        currentBall = Instantiate(ball, ballSpawn.position, ballSpawn.rotation);
    }

    void Update()
    {
        if (mainPanel.activeSelf)
        {
            // Escape quits only while the main panel is visible; on other screens it does nothing
            // here.
            if (Input.GetKey(KeyCode.Escape))
            {
                Application.Quit();
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            // A click or touch becomes a ray from the main camera. Only a hit on a collider tagged
            // Ball counts, and only while ballCanBeHit is set.
            Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(mouseRay, out hit) && hit.collider.tag == "Ball" && ballCanBeHit)
            {
                // The hit object must carry a MenuShooting component, which receives the hit
                // point.
                hit.transform.gameObject.GetComponent<MenuShooting>().ShotNormalDirection(hit.point);
                ballCanBeHit = false;
                // Invoke finds ResetBall by its name string, so renaming that method without
                // changing this string stops the ball from being reset.
                Invoke("ResetBall", 4);
            }
        }
    }

    /// <summary>
    /// Replaces the kicked menu ball with a new one at ballSpawn and allows the next kick.
    /// </summary>
    private void ResetBall()
    {
        Destroy(currentBall);
       
        currentBall = Instantiate(ball, ballSpawn.position, ballSpawn.rotation);
        ballCanBeHit = true;
    }

    /// <summary>
    /// Shows one menu screen by number. Each case sets the settings, loading, main, tournament,
    /// friendly, team-picker and map panels, and some run a follow-up step. Numbers outside 0 to 13
    /// change no panels. The balance is saved at the end of every call. Panels a case does not
    /// name, such as friendlyPanelMiddle in most cases, keep their current state.
    /// </summary>
    public void SwitchStatus(int num)
    {
        switch (num)
        {
            // Case 0: friendly screen with its middle section, then Randomize. Randomize calls
            // SelectAwayTeam, which calls SwitchStatus(7) and sets the same panels again before
            // this call finishes.
            case 0:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                friendlyPanelMiddle.SetActive(true);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                Randomize();
                break;
            // Cases 1 and 2: friendly screen with the home or the away team picker over it and the
            // middle section hidden.
            case 1:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                friendlyPanelMiddle.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(true);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            case 2:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                friendlyPanelMiddle.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(true);
                mapSelectPanel.SetActive(false);
                break;
            // Case 3: map selection. ToMapSelect shows the current map, and StartFriendlyMatch
            // saves the friendly setup with Mode 1, so Loading later treats the match as a
            // friendly.
            case 3:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(true);
                ToMapSelect();
                StartFriendlyMatch();
                break;
            // Case 4 hides every panel in this list; ToSelectCar and ToCostumization call it
            // before opening their own panel. Case 11 does the same and is used before the rating
            // prompt opens.
            case 4:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Case 5: settings screen with the other listed panels hidden.
            case 5:
                settingsPanel.settingPanelPrefab.SetActive(true);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Case 6: main menu. Start uses it when no result is pending, and it is the exit from
            // car select and from customization.
            case 6:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(true);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Case 7: back to the friendly screen with its middle section after a team is picked;
            // unlike case 0 it does not randomize.
            case 7:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                friendlyPanelMiddle.SetActive(true);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Case 8: hides the panels, then ToSelectTeam opens the tournament ladder through
            // StartEuro2016.
            case 8:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                ToSelectTeam();
                break;
            // Case 9: home team picker without the friendly panel behind it.
            case 9:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(true);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Cases 10 and 13: friendly panel shown, with friendlyPanelMiddle left as it is.
            case 10:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            case 11:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;
            // Case 12: main menu with the rating prompt closed.
            case 12:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(true);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(false);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                ratePanel.SetActive(false);
                break;
                case 13:
                settingsPanel.settingPanelPrefab.SetActive(false);
                loadingPanel.SetActive(false);
                mainPanel.SetActive(false);
                euro2016Panel.SetActive(false);
                friendlyPanel.SetActive(true);
                selectTeamPanel.SetActive(false);
                selectHomeTeamPanel.SetActive(false);
                selectAwayTeamPanel.SetActive(false);
                mapSelectPanel.SetActive(false);
                break;


            default:
                break;
        }
        SaveMoney();
    }

    public void ToLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }
    public void ToAchievements()
    {
        Social.ShowAchievementsUI();
    }
    /// <summary>
    /// Takes num coins off the balance, so a negative num adds coins: UpdateMoney(500) spends 500
    /// and UpdateMoney(-10000) pays 10000. The new balance is saved at once, and AnimMoney then
    /// counts the label from the old balance to the new one. Callers that spend compare money with
    /// the price before calling.
    /// </summary>
    public void UpdateMoney(int num)
    {
        
        money -= num;
        SaveMoney();
        StartCoroutine(AnimMoney(num));
    }
    /// <summary>
    /// Starts a ball purchase for index num. It shows the popup and calls YesForBuy straight away,
    /// so the purchase runs within this call; YesForBuy hides the popup on success or turns it into
    /// a not-enough-money notice with only OK.
    /// </summary>
    public void BuyBall(int num)
    {
        popUpPanel.SetActive(true);
        imBuyingBall = true;
        ballToBuy = num;
        YesForBuy();
    }

    /// <summary>
    /// Buys ballToBuy when imBuyingBall is set and the balance covers the price, then unlocks its
    /// button and makes it the selected ball.
    /// </summary>
    public void YesForBuy()
    {
        if (imBuyingBall == true)
        {
            int price;
            // Prices for balls 1 to 8 rise from 500 to 1500. Any other index, 0 included, costs 0
            // and goes through the success path.
            switch (ballToBuy)
            {
                case 1:
                    price = 500;
                    break;
                case 2:
                    price = 750;
                    break;
                case 3:
                    price = 850;
                    break;
                case 4:
                    price = 900;
                    break;
                case 5:
                    price = 1000;
                    break;
                case 6:
                    price = 1100;
                    break;
                case 7:
                    price = 1250;
                    break;
                case 8:
                    price = 1500;
                    break;
                default:
                    price = 0;
                    break;
            }

            // E.g. with 800 coins, ball 2 at 750 succeeds and leaves 50, while ball 3 at 850 fails
            // and shows the notice.
            if (money >= price)
            {
                UpdateMoney(price);
                // The Car<index> key is what ToSelectCar checks with HasKey to show a ball as
                // unlocked on later visits; its value is not read.
                PlayerPrefs.SetInt("Car" + ballToBuy, 1);
                // Each ball button needs child objects named Lock, Simple and Select; without them
                // Find returns null and these lines throw.
                carButtons[ballToBuy].transform.Find("Lock").gameObject.SetActive(false);
                carButtons[ballToBuy].transform.Find("Simple").gameObject.SetActive(true);
                carButtons[ballToBuy].transform.Find("Select").gameObject.SetActive(true);
                popUpPanel.SetActive(false);
                selectedBall = ballToBuy;
                SelectCar(ballToBuy);
            }
            else
            {
                popUpPanelTitleText.text = "Dont have enough money";
                popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
            }
        }
        // Clears the Select mark on each button except ballToBuy. After a success SelectCar has
        // already marked ballToBuy; after a failure its mark stays as it was.
        for (int i = 0; i < carButtons.Length; i++)
        {
            if (i != ballToBuy)
            {
                carButtons[i].transform.Find("Select").gameObject.SetActive(false);
            }
        }
        ballToBuy = 0;
    }

    /// <summary>
    /// Returns to the main menu from the settings, friendly, tournament, rating, info and car
    /// select panels.
    /// </summary>
    public void BackToMain()
    {
        // Ladder flags are hidden only when no tournament is running (Round 0), so an unfinished
        // ladder stays drawn for the next visit; ForfeitTournament relies on this by setting Round
        // 0 first.
        if (PlayerPrefs.GetInt("Round", 0) == 0)
        {
            foreach (GameObject i in flagPos)
            {
                i.SetActive(false);
            }
        }

        // Restores the normal field of view that ToCostumization narrows to 40.
        Camera.main.fieldOfView = 60;

        settingsPanel.settingPanelPrefab.SetActive(false);
        friendlyPanel.SetActive(false);
        euro2016Panel.SetActive(false);
        ratePanel.SetActive(false);
        infoPanel.SetActive(false);
        carSelectPanel.SetActive(false);
        mainPanel.SetActive(true);
    }
    public void BackToFriendly()
    {
        mapSelectPanel.SetActive(false);
        friendlyPanel.SetActive(true);
    }
    /// <summary>
    /// Opens the friendly screen with a random away team, team size and goal target already chosen.
    /// </summary>
    public void ToFriendlyMatch()
    {
        mainPanel.SetActive(false);
        friendlyPanel.SetActive(true);
        Randomize();
    }
    public void ToSelectHomeTeam()
    {
        selectHomeTeamPanel.SetActive(true);
    }
    public void ToSelectAwayTeam()
    {
        selectAwayTeamPanel.SetActive(true);
    }
    /// <summary>
    /// Shows the picked flag, stores the index for StartFriendlyMatch and Loading, and returns to
    /// the friendly screen with its middle section through SwitchStatus(7). SelectAwayTeam below
    /// does the same for the away side.
    /// </summary>
    public void SelectHomeTeam(int num)
    {
        homeFriendlyFlag.GetComponent<Image>().sprite = flags[num];
        selectHomeTeamPanel.SetActive(false);
        selectedFriendlyHome = num;
        SwitchStatus(7);
    }
    public void SelectAwayTeam(int num)
    {
        awayFriendlyFlag.GetComponent<Image>().sprite = flags[num];
        selectAwayTeamPanel.SetActive(false);
        selectedFriendlyAway = num;
        SwitchStatus(7);
    }
    /// <summary>
    /// Writes the friendly setup to PlayerPrefs. Mode 1 marks the match as a friendly for Loading,
    /// and Start puts Mode back to 0 when the menu loads again.
    /// </summary>
    public void StartFriendlyMatch()
    {
        PlayerPrefs.SetInt("FriendlyHome", selectedFriendlyHome);
        PlayerPrefs.SetInt("FriendlyAway", selectedFriendlyAway);
        PlayerPrefs.SetInt("Mode", 1);
        PlayerPrefs.SetInt("Opponents", opponents);
        PlayerPrefs.SetInt("ScoreMode", mode);
    }
    /// <summary>
    /// Shows only the current map and hides its lock Panel, so the current map appears unlocked
    /// when the screen opens.
    /// </summary>
    public void ToMapSelect()
    {
        foreach (GameObject i in maps)
        {
            i.SetActive(false);
        }
        maps[currentMap].SetActive(true);
        maps[currentMap].transform.Find("Panel").gameObject.SetActive(false);
    }
    /// <summary>
    /// Mutes all audio through AudioListener.volume before the ad call and the Practice scene load;
    /// SettingWarmUp restores the volume from the Sound key when the menu's Awake runs again.
    /// </summary>
    public void ToPractice()
    {
        AudioListener.volume = 0;
        loadingPanel1.SetActive(true);
        Ads.GetInstance().ShowInterstitialFirst();
        SceneManager.LoadScene("Practice");
    }
    /// <summary>
    /// Cycles the team size 1, 2, 3, 1 and updates the label; a value outside 1 to 3 is left
    /// unchanged.
    /// </summary>
    public void NextOpponents()
    {
        if (opponents == 1)
        {
            opponents = opponents + 1;
            opponentsText.text = "2v2";
        }
        else if (opponents == 2)
        {
            opponents = opponents + 1;
            opponentsText.text = "3v3";
        }
        else if (opponents == 3)
        {
            opponents = 1;
            opponentsText.text = "1v1";
        }
    }
    /// <summary>
    /// Same cycle backwards: 3, 2, 1, 3.
    /// </summary>
    public void PrevOpponents()
    {
        if (opponents == 2)
        {
            opponents = opponents - 1;
            opponentsText.text = "1v1";
        }
        else if (opponents == 3)
        {
            opponents = opponents - 1;
            opponentsText.text = "2v2";
        }
        else if (opponents == 1)
        {
            opponents = 3;
            opponentsText.text = "3v3";
        }
    }
    /// <summary>
    /// Steps the goal target down, wrapping from 1 to 5; a value outside 1 to 5 is left unchanged.
    /// </summary>
    public void PrevScoreMode()
    {
        if (mode == 1)
        {
            mode = 5;
            modeText.text = "5 goals";
        }
        else if (mode == 2)
        {
            mode = mode - 1;
            modeText.text = "1 goal";
        }
        else if (mode == 3)
        {
            mode = mode - 1;
            modeText.text = "2 goals";
        }
        else if (mode == 4)
        {
            mode = mode - 1;
            modeText.text = "3 goals";
        }
        else if (mode == 5)
        {
            mode = mode - 1;
            modeText.text = "4 goals";
        }
    }
    /// <summary>
    /// Steps the goal target up, wrapping from 5 to 1.
    /// </summary>
    public void NextScoreMode()
    {
        if (mode == 1)
        {
            mode = 2;
            modeText.text = "2 goals";
        }
        else if (mode == 2)
        {
            mode = mode + 1;
            modeText.text = "3 goals";
        }
        else if (mode == 3)
        {
            mode = mode + 1;
            modeText.text = "4 goals";
        }
        else if (mode == 4)
        {
            mode = mode + 1;
            modeText.text = "5 goals";
        }
        else if (mode == 5)
        {
            mode = 1;
            modeText.text = "1 goal";
        }
    }
    /// <summary>
    /// Steps to the next map, wrapping from the last to index 0, and locks or unlocks the play
    /// button for it.
    /// </summary>
    public void NextMap()
    {
        maps[currentMap].SetActive(false);
        // E.g. with six maps and currentMap 5, the next map is 0.
        if (currentMap < maps.Length - 1)
        {
            currentMap++;
        }
        else
        {
            currentMap = 0;
        }
        maps[currentMap].SetActive(true);

        // Maps at or below unlockedMaps hide their lock Panel and enable play; higher ones show
        // the lock and disable the play button, so e.g. index 5 cannot be started.
        if (currentMap <= unlockedMaps)
        {
            maps[currentMap].transform.Find("Panel").gameObject.SetActive(false);
            playButtonAtMapSelect.GetComponent<Button>().interactable = true;
        }
        else
        {
            maps[currentMap].transform.Find("Panel").gameObject.SetActive(true);
            playButtonAtMapSelect.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Mirror of NextMap: steps back, wrapping from 0 to the last map, with the same lock rule.
    /// </summary>
    public void PrevMap()
    {
        maps[currentMap].SetActive(false);
        if (currentMap > 0)
        {
            currentMap--;
        }
        else
        {
            currentMap = maps.Length - 1;
        }
        maps[currentMap].SetActive(true);

        if (currentMap <= unlockedMaps)
        {
            maps[currentMap].transform.Find("Panel").gameObject.SetActive(false);
            playButtonAtMapSelect.GetComponent<Button>().interactable = true;
        }
        else
        {
            maps[currentMap].transform.Find("Panel").gameObject.SetActive(true);
            playButtonAtMapSelect.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Picks a map at random and shows it with its lock Panel hidden.
    /// </summary>
    public void RandomMap()
    {
        foreach (GameObject i in maps)
        {
            i.SetActive(false);
        }
        // Range with int bounds excludes the upper one, so the pick is 0 to 3 whatever the length
        // of maps.
        currentMap = UnityEngine.Random.Range(0, 4);
        maps[currentMap].SetActive(true);
        maps[currentMap].transform.Find("Panel").gameObject.SetActive(false);
    }

    /// <summary>
    /// Mode 1 is a friendly, with the home and away flags set from the friendly picks. Any other
    /// mode is the tournament, which also saves Opponent and MyCountry for the Game scene.
    /// </summary>
    public void Loading()
    {
        loadingPanel.SetActive(true);
        if (PlayerPrefs.GetInt("Mode", 0) == 1)
        {
            homeFlag.GetComponent<Image>().sprite = flags[selectedFriendlyHome];
            awayFlag.GetComponent<Image>().sprite = flags[selectedFriendlyAway];
        }
        else
        {
            homeFlag.GetComponent<Image>().sprite = selectedCountry;
            awayFlag.GetComponent<Image>().sprite = currentOpponent;
            PlayerPrefs.SetInt("Opponent", opponent);
            PlayerPrefs.SetInt("MyCountry", selectedTeam);
        }

        // Audio is muted while the scene loads; the menu restores it from the Sound key on its
        // next Awake.
        AudioListener.volume = 0;
        // The chosen map is saved for the Game scene and also becomes the menu's currentMap on its
        // next load.
        PlayerPrefs.SetInt("Map", currentMap);
        Ads.GetInstance().ShowInterstitialFirst();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Same as Loading but for a tournament round, with a random map from 0 to 3 in place of the
    /// chosen one; the Mode test works as in Loading.
    /// </summary>
    public void LoadingTournament()
    {
        loadingPanel.SetActive(true);
        if (PlayerPrefs.GetInt("Mode", 0) == 1)
        {
            homeFlag.GetComponent<Image>().sprite = flags[selectedFriendlyHome];
            awayFlag.GetComponent<Image>().sprite = flags[selectedFriendlyAway];
        }
        else
        {
            homeFlag.GetComponent<Image>().sprite = selectedCountry;
            awayFlag.GetComponent<Image>().sprite = currentOpponent;
            PlayerPrefs.SetInt("Opponent", opponent);
            PlayerPrefs.SetInt("MyCountry", selectedTeam);
        }


        int randomMap = UnityEngine.Random.Range(0, 4);
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("Map", randomMap);
        Ads.GetInstance().ShowInterstitialFirst();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Randomizes the friendly setup: away team 0 to 23, 1 to 3 a side and 1 to 5 goals, with both
    /// labels set to match. The home pick is left as it is.
    /// </summary>
    public void Randomize()
    {
        // Upper bounds are exclusive, so Range(1, 4) gives 1 to 3 and Range(1, 6) gives 1 to 5,
        // the same ranges the arrow handlers cycle through.
        int randomTeam = UnityEngine.Random.Range(0, 24);
        int randomOpponents = UnityEngine.Random.Range(1, 4);
        int randomMode = UnityEngine.Random.Range(1, 6);

        // SelectAwayTeam also switches to screen 7, so calling Randomize from SwitchStatus(0)
        // re-enters SwitchStatus.
        SelectAwayTeam(randomTeam);
        opponents = randomOpponents;
        if (opponents == 1)
        {
            opponentsText.text = "1v1";
        }
        else if (opponents == 2)
        {
            opponentsText.text = "2v2";
        }
        else if (opponents == 3)
        {
            opponentsText.text = "3v3";
        }

        mode = randomMode;
        if (mode == 1)
        {
            modeText.text = "1 goal";
        }
        else if (mode == 2)
        {
            modeText.text = "2 goals";
        }
        else if (mode == 3)
        {
            modeText.text = "3 goals";
        }
        else if (mode == 4)
        {
            modeText.text = "4 goals";
        }
        else if (mode == 5)
        {
            modeText.text = "5 goals";
        }
    }

    /// <summary>
    /// Opens the tournament ladder. CheckChampionship draws a new ladder when Round is 0 and
    /// rebuilds the running one from saved keys otherwise.
    /// </summary>
    public void StartEuro2016()
    {
        mainPanel.SetActive(false);
        euro2016Panel.SetActive(true);
        CheckChampionship();
    }

    /// <summary>
    /// Ends the running tournament without a result.
    /// </summary>
    public void ForfeitTournament()
    {
        // Round must be 0 before BackToMain runs, since BackToMain hides the ladder flags only at
        // Round 0; the next StartEuro2016 then draws a fresh ladder.
        PlayerPrefs.SetInt("Round", 0);
        BackToMain();
    }

    public void ToSelectTeam()
    {
        StartEuro2016();
    }

    /// <summary>
    /// Marks the team as taken so the ladder draw skips it, then opens the ladder. The mark lives
    /// only in usedTeams and is not saved.
    /// </summary>
    public void SelectTeam(int num)
    {
        usedTeams[num] = true;
        selectTeamPanel.SetActive(false);
        StartEuro2016();
    }

    /// <summary>
    /// Opens the ball selection screen with locks taken from the saved Car keys.
    /// </summary>
    public void ToSelectCar()
    {
        // Ball 0 is available from the start; balls 1 to 8 become available once their Car<index>
        // key exists. carButtons can have at most nine entries, or the loop below reads past this
        // array.
        bool[] availableBalls = new bool[] {true,PlayerPrefs.HasKey("Car1"), PlayerPrefs.HasKey("Car2"), PlayerPrefs.HasKey("Car3"),
                                            PlayerPrefs.HasKey("Car4"), PlayerPrefs.HasKey("Car5"), PlayerPrefs.HasKey("Car6"),
                                            PlayerPrefs.HasKey("Car7"), PlayerPrefs.HasKey("Car8")};
        SwitchStatus(4);
        carSelectPanel.SetActive(true);
        for (int i = 0; i < carButtons.Length; i++)
        {
            if (availableBalls[i])
            {
                carButtons[i].transform.Find("Lock").gameObject.SetActive(false);
                carButtons[i].transform.Find("Simple").gameObject.SetActive(true);
                carButtons[i].transform.Find("Select").gameObject.SetActive(false);
            }
            else
            {
                carButtons[i].transform.Find("Lock").gameObject.SetActive(true);
                carButtons[i].transform.Find("Select").gameObject.SetActive(false);
                carButtons[i].transform.Find("Simple").gameObject.SetActive(false);
            }
        }
        // The saved selection gets its Select mark after the loop has cleared the others.
        carButtons[selectedBall].transform.Find("Select").gameObject.SetActive(true);
    }

    /// <summary>
    /// Makes ball num the current ball: moves the Select mark, saves SelectedBall and gives each
    /// ball object the matching material.
    /// </summary>
    public void SelectCar(int num)
    {
        foreach (Button i in carButtons)
        {
            i.transform.Find("Select").gameObject.SetActive(false);
        }
        carButtons[num].transform.Find("Select").gameObject.SetActive(true);
        selectedBall = num;

        PlayerPrefs.SetInt("SelectedBall", selectedBall);
        ballGame.GetComponent<Renderer>().material = ballmat[selectedBall];
        ballPractice.GetComponent<Renderer>().material = ballmat[selectedBall];
        ball.GetComponent<Renderer>().material = ballmat[selectedBall];
        // Also recolors the ball already spawned in the scene; FindGameObjectWithTag returns one
        // object tagged Ball, so such an object must exist when this runs.
        GameObject.FindGameObjectWithTag("Ball").GetComponent<Renderer>().material = ballmat[selectedBall];
    }

    public void NextAtCarSelect()
    {
        carSelectPanel.SetActive(false);
        SwitchStatus(6);
    }

    public void ToSettings()
    {
        settingsPanel.settingPanelPrefab.SetActive(true);
        mainPanel.SetActive(false);
    }

    /// <summary>
    /// Draws seven different teams from indexes 1 to 23 that are not yet marked in usedTeams, and
    /// marks each one. The retry loop ends only when a free index remains. The previous draw's
    /// teams are freed first, so each call can use any team but the player's.
    /// </summary>
    private void CalculateLadder()
    {
        // A fresh ladder clears the champion image and brings back the go and forfeit buttons that
        // the end of a tournament hides.
        championsImage.SetActive(false);
        tournamentGoButton.SetActive(true);
        forfeitButton.SetActive(true);
        for (int i = 1; i < numbers.Length; i++)
        {
            usedTeams[numbers[i]] = false;
        }
        for (int i = 1; i < numbers.Length; i++)
        {
            int randomNumber = UnityEngine.Random.Range(1, 24);
            while (usedTeams[randomNumber] == true)
            {
                randomNumber = UnityEngine.Random.Range(1, 24);
            }
            numbers[i] = randomNumber;
            usedTeams[randomNumber] = true;
        }
        // Slots 1 to 7 are saved as Team2 to Team8; CheckChampionship reads them back to rebuild
        // the ladder after a scene load.
        PlayerPrefs.SetInt("Team2", numbers[1]);
        PlayerPrefs.SetInt("Team3", numbers[2]);
        PlayerPrefs.SetInt("Team4", numbers[3]);
        PlayerPrefs.SetInt("Team5", numbers[4]);
        PlayerPrefs.SetInt("Team6", numbers[5]);
        PlayerPrefs.SetInt("Team7", numbers[6]);
        PlayerPrefs.SetInt("Team8", numbers[7]);

        // Round 1 marks the first round as in progress: BackToMain then keeps the ladder flags
        // visible, and the next menu load applies the match result to this round.
        if (PlayerPrefs.GetInt("Round", 0) == 0)
        {
            PlayerPrefs.SetInt("Round", 1);
        }

        // Image slots in flagPos form the bracket: 0 to 7 are the first round, paired 0-1, 2-3,
        // 4-5 and 6-7; 8 to 11 hold the four first-round winners; 12 and 13 the finalists; 14 the
        // champion. Slot 0 is the player, who meets slot 1 first.
        for (int i = 1; i < numbers.Length; i++)
        {
            flagPos[i].SetActive(true);
            flagPos[i].GetComponent<Image>().sprite = flags[numbers[i]];
        }
        flagPos[0].SetActive(true);
        flagPos[0].GetComponent<Image>().sprite = selectedCountry;

        // The player's first opponent is the team in slot 1; currentOpponent and the Opponent key
        // follow it for Loading.
        currentOpponent = flags[numbers[1]];
        opponent = numbers[1];
        firstLinks.SetActive(true);
        firstLinksRight.SetActive(true);
        secondLinks.SetActive(false);
        secondLinksRight.SetActive(false);

        PlayerPrefs.SetInt("Opponent", opponent);
    }

    /// <summary>
    /// Shows the four first-round winners in slots 8 to 11: the player and one team from each other
    /// pair. At Round 1 it draws and saves those winners and moves Round to 2; at any other Round
    /// it replays the saved draw, which is how later rounds rebuild this column.
    /// </summary>
    private void SimulateFirstRoundAfterWin()
    {
        firstLinks.SetActive(true);
        firstLinksRight.SetActive(true);
        secondLinks.SetActive(false);
        secondLinksRight.SetActive(false);
        championsImage.SetActive(false);

        if (PlayerPrefs.GetInt("Round") == 1)
        {
            // Each Range picks one slot of a pair: 2 or 3, 4 or 5, 6 or 7. E.g. random2 of 3 means
            // the team at numbers[3] beat the team at numbers[2].
            random2 = UnityEngine.Random.Range(2, 4);
            random3 = UnityEngine.Random.Range(4, 6);
            random4 = UnityEngine.Random.Range(6, 8);

            PlayerPrefs.SetInt("Random2", random2);
            PlayerPrefs.SetInt("Random3", random3);
            PlayerPrefs.SetInt("Random4", random4);

            PlayerPrefs.SetInt("Round", 2);
        }
        else
        {
            random2 = PlayerPrefs.GetInt("Random2");
            random3 = PlayerPrefs.GetInt("Random3");
            random4 = PlayerPrefs.GetInt("Random4");
        }

        // Slot 8 is the player, winner of the 0-1 pair.
        flagPos[8].SetActive(true);
        flagPos[8].GetComponent<Image>().sprite = selectedCountry;

        // The winner of the 2-3 pair is the player's next opponent, saved as Opponent for Loading.
        flagPos[9].SetActive(true);
        flagPos[9].GetComponent<Image>().sprite = flags[numbers[random2]];
        currentOpponent = flags[numbers[random2]];
        opponent = numbers[random2];
        PlayerPrefs.SetInt("Opponent", opponent);

        // Left for the tournament

        flagPos[10].SetActive(true);
        flagPos[10].GetComponent<Image>().sprite = flags[numbers[random3]];

        flagPos[11].SetActive(true);
        flagPos[11].GetComponent<Image>().sprite = flags[numbers[random4]];

    }

    /// <summary>
    /// Shows the finalists in slots 12 and 13: the player and the winner of the other second-round
    /// match, chosen by random5 between the random3 and random4 teams. It reads random3 and
    /// random4, so SimulateFirstRoundAfterWin must run earlier in the same menu load to set them;
    /// CheckChampionship does that before this method is reached.
    /// </summary>
    private void SimulateSecondRoundAfterWin()
    {
        firstLinks.SetActive(true);
        firstLinksRight.SetActive(true);
        secondLinks.SetActive(true);
        secondLinksRight.SetActive(true);
        championsImage.SetActive(false);

        // At Round 2 the pick is drawn and saved; at Round 3 the saved Random5 is replayed, so the
        // finalist stays the same across loads.
        if (PlayerPrefs.GetInt("Round") == 2)
        {
            random5 = UnityEngine.Random.Range(0, 2);

            PlayerPrefs.SetInt("Random5", random5);
        }
        else
        {
            random5 = PlayerPrefs.GetInt("Random5");
        }

        // Slot 12 is the player, winner of the 8-9 match.
        flagPos[12].SetActive(true);
        flagPos[12].GetComponent<Image>().sprite = selectedCountry;

        // random5 0 sends the random3 team to the final and 1 the random4 team; that team becomes
        // the player's final opponent.
        if (random5 == 0)
        {
            flagPos[13].SetActive(true);
            flagPos[13].GetComponent<Image>().sprite = flags[numbers[random3]];
            currentOpponent = flags[numbers[random3]];
            opponent = numbers[random3];
            PlayerPrefs.SetInt("Opponent", opponent);
        }
        else
        {
            flagPos[13].SetActive(true);
            flagPos[13].GetComponent<Image>().sprite = flags[numbers[random4]];
            currentOpponent = flags[numbers[random4]];
            opponent = numbers[random4];
            PlayerPrefs.SetInt("Opponent", opponent);
        }

        // Round 3 means the final is next; when reached from CheckChampionship at Round 3, this
        // leaves Round unchanged.
        PlayerPrefs.SetInt("Round", 3);
    }

    /// <summary>
    /// Records a tournament win: counts and saves it, draws the player into the champion slot,
    /// hides the go and forfeit buttons, ends the tournament with Round 0 and pays the prize.
    /// </summary>
    private void SimulateWinTournament()
    {
        forfeitButton.SetActive(false);

        // tournamentWins was read from TournamentWins in Start just before this runs, so this adds
        // one to the saved count, e.g. 2 becomes 3 and the label shows 3.
        tournamentWins++;
        Debug.LogWarning("LEADERBOARD HERE  / tournamentWins / ");
        PlayerPrefs.SetInt("TournamentWins", tournamentWins);
        tournamentWinsText.text = "Tournament Wins : " + PlayerPrefs.GetInt("TournamentWins", 0);

        tournamentGoButton.SetActive(false);
        firstLinks.SetActive(true);
        firstLinksRight.SetActive(true);
        secondLinks.SetActive(true);
        secondLinksRight.SetActive(true);
        championsImage.SetActive(true);
        flagPos[14].SetActive(true);
        flagPos[14].GetComponent<Image>().sprite = selectedCountry;
        // Round 0 makes the next StartEuro2016 draw a new ladder and lets BackToMain hide these
        // flags.
        PlayerPrefs.SetInt("Round", 0);

        // The 10000 prize is saved and counted up on screen like other earnings.
        UpdateMoney(-10000);

        // The reports run after the raised count is stored, so the leaderboard receives the new
        // tournament total.
        CheckAchievement();
        CheckLeaderBoard();
    }

    /// <summary>
    /// After a loss, fills the rest of the bracket with random winners, shows the champion image
    /// and ends the tournament with Round 0. The branch depends on the round the player lost in;
    /// rounds already played were rebuilt by CheckChampionship before this runs.
    /// </summary>
    private void SimulateAllAfterLoose()
    {
        forfeitButton.SetActive(false);
        tournamentGoButton.SetActive(false);
        firstLinks.SetActive(true);
        firstLinksRight.SetActive(true);
        secondLinks.SetActive(true);
        secondLinksRight.SetActive(true);
        championsImage.SetActive(true);

        // Lost in round 1: the slot 1 team beat the player and takes slot 8, and each later pick
        // is drawn here without being saved.
        if (PlayerPrefs.GetInt("Round", 0) == 1)
        {
            flagPos[8].SetActive(true);
            flagPos[8].GetComponent<Image>().sprite = flags[numbers[1]];
            // Random noumber for Team2
            random2 = UnityEngine.Random.Range(2, 4);

            flagPos[9].SetActive(true);
            flagPos[9].GetComponent<Image>().sprite = flags[numbers[random2]];

            // Team3
            random3 = UnityEngine.Random.Range(4, 6);

            flagPos[10].SetActive(true);
            flagPos[10].GetComponent<Image>().sprite = flags[numbers[random3]];

            // Team4
            random4 = UnityEngine.Random.Range(6, 8);

            flagPos[11].SetActive(true);
            flagPos[11].GetComponent<Image>().sprite = flags[numbers[random4]];

            // 2 Team
            random6 = UnityEngine.Random.Range(0, 2);

            // random6 sends either the slot 1 team or the random2 team to the final; random5 below
            // does the same for the random3 or random4 team.
            if (random6 == 0)
            {
                flagPos[12].SetActive(true);
                flagPos[12].GetComponent<Image>().sprite = flags[numbers[1]];
            }
            else
            {
                flagPos[12].SetActive(true);
                flagPos[12].GetComponent<Image>().sprite = flags[numbers[random2]];
            }

            // 3 Team
            random5 = UnityEngine.Random.Range(0, 2);

            if (random5 == 0)
            {
                flagPos[13].SetActive(true);
                flagPos[13].GetComponent<Image>().sprite = flags[numbers[random3]];
            }
            else
            {
                flagPos[13].SetActive(true);
                flagPos[13].GetComponent<Image>().sprite = flags[numbers[random4]];
            }

            // 1 Team
            int randomFinal = UnityEngine.Random.Range(0, 2);

            // randomFinal 0 crowns the slot 12 team and 1 the slot 13 team; the nested tests
            // repeat the earlier picks to find which team that is.
            if (randomFinal == 0)
            {
                if (random6 == 0)
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[1]];
                }
                else
                {
                    flagPos[14].SetActive(true);

                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random2]];
                }
            }
            else
            {
                if (random5 == 0)
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random3]];
                }
                else
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random4]];
                }

            }
        }

        else if (PlayerPrefs.GetInt("Round", 0) == 2)
        {
            // Lost in round 2 to the random2 team, which moves on to slot 12. random3 and random4
            // come from the saved draw that CheckChampionship replayed through
            // SimulateFirstRoundAfterWin.
            random2 = PlayerPrefs.GetInt("Random2");
            Debug.Log(random3);

            flagPos[12].SetActive(true);
            flagPos[12].GetComponent<Image>().sprite = flags[numbers[random2]];

            // Team3
            random5 = UnityEngine.Random.Range(0, 2);

            if (random5 == 0)
            {
                flagPos[13].SetActive(true);
                flagPos[13].GetComponent<Image>().sprite = flags[numbers[random3]];
            }
            else
            {
                flagPos[13].SetActive(true);
                flagPos[13].GetComponent<Image>().sprite = flags[numbers[random4]];
            }

            // 1 Team
            int randomFinal = UnityEngine.Random.Range(0, 2);

            // randomFinal 0 crowns the random2 team and 1 the team in slot 13.
            if (randomFinal == 0)
            {
                if (random6 == 0)
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random2]];
                }
                else
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random2]];
                }
            }
            else
            {
                if (random5 == 0)
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random3]];
                }
                else
                {
                    flagPos[14].SetActive(true);
                    flagPos[14].GetComponent<Image>().sprite = flags[numbers[random4]];
                }

            }
        }
        else if (PlayerPrefs.GetInt("Round", 0) == 3)
        {
            // Lost the final: the saved Random5 gives the other finalist, who becomes champion.
            random5 = PlayerPrefs.GetInt("Random5");
            if (random5 == 0)
            {
                flagPos[14].SetActive(true);
                flagPos[14].GetComponent<Image>().sprite = flags[numbers[random3]];
            }
            else
            {
                flagPos[14].SetActive(true);
                flagPos[14].GetComponent<Image>().sprite = flags[numbers[random4]];
            }
        }
        // Round 0 ends the tournament, so the next StartEuro2016 draws a new ladder.
        PlayerPrefs.SetInt("Round", 0);
    }

    /// <summary>
    /// Builds the ladder for display. At Round 0 it draws a new one; at Rounds 1 to 3 it reloads
    /// slots 1 to 7 from Team2 to Team8 and the opponent from Opponent, then replays the saved
    /// later rounds: Round 2 adds the second-round column and Round 3 also the finalists, so the
    /// screen matches the saved progress after a scene load.
    /// </summary>
    private void CheckChampionship()
    {
        if (PlayerPrefs.GetInt("Round", 0) == 0)
        {
            CalculateLadder();
        }
        else if (PlayerPrefs.GetInt("Round", 0) == 1)
        {
            // numbers is refilled from the saved keys because the Simulate methods index it by
            // slot.
            flagPos[0].SetActive(true);
            flagPos[0].GetComponent<Image>().sprite = selectedCountry;

            flagPos[1].SetActive(true);
            flagPos[1].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team2")];
            numbers[1] = PlayerPrefs.GetInt("Team2");

            flagPos[2].SetActive(true);
            flagPos[2].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team3")];
            numbers[2] = PlayerPrefs.GetInt("Team3");

            flagPos[3].SetActive(true);
            flagPos[3].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team4")];
            numbers[3] = PlayerPrefs.GetInt("Team4");

            flagPos[4].SetActive(true);
            flagPos[4].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team5")];
            numbers[4] = PlayerPrefs.GetInt("Team5");

            flagPos[5].SetActive(true);
            flagPos[5].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team6")];
            numbers[5] = PlayerPrefs.GetInt("Team6");

            flagPos[6].SetActive(true);
            flagPos[6].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team7")];
            numbers[6] = PlayerPrefs.GetInt("Team7");

            flagPos[7].SetActive(true);
            flagPos[7].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team8")];
            numbers[7] = PlayerPrefs.GetInt("Team8");

            // At Round 1, Opponent still holds the first-round opponent saved by CalculateLadder
            // or Loading.
            opponent = PlayerPrefs.GetInt("Opponent");
        }

        else if (PlayerPrefs.GetInt("Round", 0) == 2)
        {
            flagPos[0].SetActive(true);
            flagPos[0].GetComponent<Image>().sprite = selectedCountry;

            flagPos[1].SetActive(true);
            flagPos[1].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team2")];
            numbers[1] = PlayerPrefs.GetInt("Team2");

            flagPos[2].SetActive(true);
            flagPos[2].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team3")];
            numbers[2] = PlayerPrefs.GetInt("Team3");

            flagPos[3].SetActive(true);
            flagPos[3].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team4")];
            numbers[3] = PlayerPrefs.GetInt("Team4");

            flagPos[4].SetActive(true);
            flagPos[4].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team5")];
            numbers[4] = PlayerPrefs.GetInt("Team5");

            flagPos[5].SetActive(true);
            flagPos[5].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team6")];
            numbers[5] = PlayerPrefs.GetInt("Team6");

            flagPos[6].SetActive(true);
            flagPos[6].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team7")];
            numbers[6] = PlayerPrefs.GetInt("Team7");

            flagPos[7].SetActive(true);
            flagPos[7].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team8")];
            numbers[7] = PlayerPrefs.GetInt("Team8");

            opponent = PlayerPrefs.GetInt("Opponent");
            // At Round 2 this takes the replay branch and fills slots 8 to 11 from the saved
            // Random2 to Random4.
            SimulateFirstRoundAfterWin();

        }
        else if (PlayerPrefs.GetInt("Round", 0) == 3)
        {
            flagPos[0].SetActive(true);
            flagPos[0].GetComponent<Image>().sprite = selectedCountry;

            flagPos[1].SetActive(true);
            flagPos[1].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team2")];
            numbers[1] = PlayerPrefs.GetInt("Team2");

            flagPos[2].SetActive(true);
            flagPos[2].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team3")];
            numbers[2] = PlayerPrefs.GetInt("Team3");

            flagPos[3].SetActive(true);
            flagPos[3].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team4")];
            numbers[3] = PlayerPrefs.GetInt("Team4");

            flagPos[4].SetActive(true);
            flagPos[4].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team5")];
            numbers[4] = PlayerPrefs.GetInt("Team5");

            flagPos[5].SetActive(true);
            flagPos[5].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team6")];
            numbers[5] = PlayerPrefs.GetInt("Team6");

            flagPos[6].SetActive(true);
            flagPos[6].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team7")];
            numbers[6] = PlayerPrefs.GetInt("Team7");

            flagPos[7].SetActive(true);
            flagPos[7].GetComponent<Image>().sprite = flags[PlayerPrefs.GetInt("Team8")];
            numbers[7] = PlayerPrefs.GetInt("Team8");

            opponent = PlayerPrefs.GetInt("Opponent");
            SimulateFirstRoundAfterWin();
            // At Round 3 the saved Random5 is replayed, and Round is set to 3 again, so it stays
            // the same.
            SimulateSecondRoundAfterWin();

        }
    }

    /// <summary>
    /// Opens the customization screen on the skin tab with the saved look applied.
    /// </summary>
    public void ToCostumization()
    {
        SwitchStatus(4);
        CheckCustom();
        // Narrows the view and moves the camera to z -16 to frame the car; BackToMain and
        // DonewithCustomization set the view back to 60.
        Camera.main.fieldOfView = 40;
        Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, -16f);

        customizationPanel.SetActive(true);
        customizationPanel.transform.Find("SkinButton").gameObject.GetComponent<Toggle>().isOn = true;
        SetSelectedCustom();
    }

    /// <summary>
    /// Tab handler: stores whether the skin tab is on, and when it turns on, reapplies the saved
    /// look, reloads the skin, symbol and upgrade previews from their keys and sets the title. The
    /// number, props and upgrade handlers below follow the same steps with their own title.
    /// </summary>
    public void SkinCustomization(bool toggle)
    {
        skin = toggle;
        if (toggle == true)
        {
            SetSelectedCustom();
            CheckCustom();
            currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
            currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
            currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
            upperSelector.SetActive(false);
            costumizeTitleTExt.text = "Choose your paint";
            customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = true;
        }
    }
    public void NumberCustomization(bool toggle)
    {
        number = toggle;
        if (toggle == true)
        {
            SetSelectedCustom();
            CheckCustom();
            currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
            currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
            currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
            upperSelector.SetActive(false);
            costumizeTitleTExt.text = "Choose your lucky symbol";
            customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// The props tab shows upperSelector; the other three tab handlers hide it.
    /// </summary>
    public void PropsCustomization(bool toggle)
    {
        props = toggle;
        if (toggle == true)
        {
            SetSelectedCustom();
            CheckCustom();
            currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
            currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
            currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
            upperSelector.SetActive(true);
            costumizeTitleTExt.text = "Choose your outfit";
            customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = true;
        }
    }
    /// <summary>
    /// The upgrade preview starts at the saved level, from which NextCustomization can step up to
    /// 5.
    /// </summary>
    public void UpgradeCustomization(bool toggle)
    {
        upgrade = toggle;
        if (toggle == true)
        {
            SetSelectedCustom();
            CheckCustom();
            currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
            currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
            currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
            upperSelector.SetActive(false);
            costumizeTitleTExt.text = "Improve you car";
            customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Applies the saved customization: skin on the menu car and on the body of the player and
    /// teammate prefabs, symbol texture, upgrade bar, top and front props on the menu car and
    /// player prefab, and engine values on the player prefab. Purchases and selections only save
    /// keys, so a change reaches the prefabs when this method next runs.
    /// </summary>
    private void SetSelectedCustom()
    {

        customizationPanel.transform.Find("BuyButton").gameObject.SetActive(true);
        // sharedMaterial swaps the renderer's material without making a per-object copy.
        menuCarRenderer.sharedMaterial = carMaterials[PlayerPrefs.GetInt("CurrentSkin", 0)];

        // Both prefabs need a Chassis child with a CarMiniBody child holding a Renderer.
        playerPrefab.transform.Find("Chassis").transform.Find("CarMiniBody").gameObject.GetComponent<Renderer>().sharedMaterial = carMaterials[PlayerPrefs.GetInt("CurrentSkin", 0)];
        teammatePrefab.transform.Find("Chassis").transform.Find("CarMiniBody").gameObject.GetComponent<Renderer>().sharedMaterial = carMaterials[PlayerPrefs.GetInt("CurrentSkin", 0)];

        // numberMaterial is one material, so changing its texture changes each renderer that uses
        // it.
        numberMaterial.SetTexture("_MainTex", numberTexture[PlayerPrefs.GetInt("CurrentNumber", 0)]);

        // E.g. UpgradeLevel 2 colors images 0, 1 and 2 green and the rest white.
        for (int i = 0; i < upgradeImage.Length; i++)
        {
            if (i <= PlayerPrefs.GetInt("UpgradeLevel", 0))
            {
                upgradeImage[i].color = Color.green;
            }
            else
            {
                upgradeImage[i].color = Color.white;
            }
        }

        foreach (GameObject i in propsTopContainer)
        {
            i.SetActive(false);
        }
        propsTopContainer[PlayerPrefs.GetInt("CurrentPropsTop", 0)].SetActive(true);
        // The player prefab needs a PropsManager whose propsTop and propsFront lists line up with
        // propsTopContainer and propsFrontContainer, since the same saved index selects in both.
        foreach (GameObject i in playerPrefab.GetComponent<PropsManager>().propsTop)
        {
            i.SetActive(false);
        }
        playerPrefab.GetComponent<PropsManager>().propsTop[PlayerPrefs.GetInt("CurrentPropsTop", 0)].SetActive(true);
        foreach (GameObject i in propsFrontContainer)
        {
            i.SetActive(false);
        }
        propsFrontContainer[PlayerPrefs.GetInt("CurrentProps", 0)].SetActive(true);
        foreach (GameObject i in playerPrefab.GetComponent<PropsManager>().propsFront)
        {
            i.SetActive(false);
        }
        playerPrefab.GetComponent<PropsManager>().propsFront[PlayerPrefs.GetInt("CurrentProps", 0)].SetActive(true);

        // Engine values per upgrade step: torque rises by 200 from 2000 to 3000, and max speed
        // goes 150, 175, 200, 220, 250, 260. They follow the saved level, not the preview.
        int savedUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
        // A saved level outside 0 to 5 leaves the prefab's engine values as they were.
        if (savedUpgrade == 0)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 2000;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 150;
        }
        else if (savedUpgrade == 1)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 2200;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 175;
        }
        else if (savedUpgrade == 2)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 2400;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 200;
        }
        else if (savedUpgrade == 3)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 2600;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 220;
        }
        else if (savedUpgrade == 4)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 2800;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 250;
        }
        else if (savedUpgrade == 5)
        {
            playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque = 3000;
            playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed = 260;
        }

    }

    /// <summary>
    /// Moves the active tab's preview one step forward without saving anything, then refreshes the
    /// lock and price texts.
    /// </summary>
    public void NextCustomization()
    {
        if (skin)
        {
            // Skin, props and symbol wrap to 0 after the last entry, e.g. with six skins index 5
            // goes to 0.
            if (currentMaterial < carMaterials.Length - 1)
            {
                currentMaterial++;
            }
            else
            {
                currentMaterial = 0;
            }
            menuCarRenderer.sharedMaterial = carMaterials[currentMaterial];
        }
        else if (props)
        {
            if (currentProps < propsFrontContainer.Length - 1)
            {
                currentProps++;
                foreach (GameObject i in propsFrontContainer)
                {
                    i.SetActive(false);
                }
                propsFrontContainer[currentProps].SetActive(true);
            }
            else
            {
                currentProps = 0;
                foreach (GameObject i in propsFrontContainer)
                {
                    i.SetActive(false);
                }
                propsFrontContainer[currentProps].SetActive(true);
            }
        }
        else if (number)
        {
            if (currentNumber < numberTexture.Length - 1)
            {
                currentNumber++;
            }
            else
            {
                currentNumber = 0;
            }
            numberMaterial.SetTexture("_MainTex", numberTexture[currentNumber]);
        }
        else if (upgrade)
        {
            // The upgrade preview stops at level 5 and does not wrap; the bar shows the previewed
            // level.
            if (currentUpgrade < 5)
            {
                currentUpgrade++;
                for (int i = 0; i < upgradeImage.Length; i++)
                {
                    if (i <= currentUpgrade)
                    {
                        upgradeImage[i].color = Color.green;
                    }
                    else
                    {
                        upgradeImage[i].color = Color.white;
                    }
                }
            }
        }
        CheckCustom();
    }

    /// <summary>
    /// Moves the active tab's preview one step back, wrapping skin, props and symbol from 0 to the
    /// last entry.
    /// </summary>
    public void PrevCustomization()
    {
        if (skin == true)
        {
            if (currentMaterial > 0)
            {
                currentMaterial--;
            }
            else
            {
                currentMaterial = carMaterials.Length - 1;
            }
            menuCarRenderer.sharedMaterial = carMaterials[currentMaterial];
        }
        else if (props == true)
        {
            if (currentProps > 0)
            {
                currentProps--;
                foreach (GameObject i in propsFrontContainer)
                {
                    i.SetActive(false);
                }
                propsFrontContainer[currentProps].SetActive(true);
            }
            else
            {
                currentProps = propsFrontContainer.Length - 1;
                foreach (GameObject i in propsFrontContainer)
                {
                    i.SetActive(false);
                }
                propsFrontContainer[currentProps].SetActive(true);
            }
        }
        else if (number == true)
        {
            if (currentNumber > 0)
            {
                currentNumber--;
            }
            else
            {
                currentNumber = numberTexture.Length - 1;
            }
            numberMaterial.SetTexture("_MainTex", numberTexture[currentNumber]);
        }
        else if (upgrade == true && currentUpgrade > PlayerPrefs.GetInt("UpgradeLevel"))
        {
            // The upgrade preview cannot go below the saved UpgradeLevel: with level 2 saved,
            // preview 4 steps to 3 and then 2, and stays at 2.
            currentUpgrade = currentUpgrade - 1;
            for (int i = 0; i < upgradeImage.Length; i++)
            {
                if (i <= currentUpgrade)
                {
                    upgradeImage[i].color = Color.green;
                }
                else
                {
                    upgradeImage[i].color = Color.white;
                }
            }
        }
        CheckCustom();
    }

    /// <summary>
    /// Cycles the top prop preview forward with wrap, whichever tab flag is set; PrevTopProps below
    /// is the reverse.
    /// </summary>
    public void NextTopProps()
    {
        if (currentPropsTop < propsTopContainer.Length - 1)
        {
            currentPropsTop++;
            foreach (GameObject i in propsTopContainer)
            {
                i.SetActive(false);
            }
            propsTopContainer[currentPropsTop].SetActive(true);
        }
        else
        {
            currentPropsTop = 0;
            foreach (GameObject i in propsTopContainer)
            {
                i.SetActive(false);
            }
            propsTopContainer[currentPropsTop].SetActive(true);
        }
        CheckCustom();
    }
    public void PrevTopProps()
    {
        if (currentPropsTop > 0)
        {
            currentPropsTop--;
            foreach (GameObject i in propsTopContainer)
            {
                i.SetActive(false);
            }
            propsTopContainer[currentPropsTop].SetActive(true);
        }
        else
        {
            currentPropsTop = propsTopContainer.Length - 1;
            foreach (GameObject i in propsTopContainer)
            {
                i.SetActive(false);
            }
            propsTopContainer[currentPropsTop].SetActive(true);

        }
        CheckCustom();
    }

    /// <summary>
    /// Selects the previewed top prop if it is index 0 or owned, otherwise buys it for 5000 when
    /// money allows; a short balance opens the notice popup with only OK.
    /// </summary>
    public void BuyTopProps()
    {
        if (PlayerPrefs.HasKey("PropsTop" + currentPropsTop) || currentPropsTop == 0)
        {
            PlayerPrefs.SetInt("CurrentPropsTop", currentPropsTop);
        }
        else if (money >= 5000)
        {
            UpdateMoney(5000);
            PlayerPrefs.SetInt("PropsTop" + currentPropsTop, 1);
            PlayerPrefs.SetInt("CurrentPropsTop", currentPropsTop);
        }
        else
        {
            popUpPanelTitleText.text = "Dont have enough money";
            popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
            popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
            popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
            popUpPanel.SetActive(true);
            Debug.Log("Not enough money");
        }
        CheckCustom();
    }

    /// <summary>
    /// Sets the lock panel, button labels and price texts for the active tab from the preview
    /// indexes and saved keys; nothing is bought or saved here. Index 0 counts as owned for skins,
    /// symbols and both prop rows.
    /// </summary>
    private void CheckCustom()
    {
        if (skin == true)
        {
            if (PlayerPrefs.HasKey("Skin" + currentMaterial) || currentMaterial == 0)
            {
                lockPanel.SetActive(false);
                buyButtonText.text = "Select";
                downBuyPriceText.text = "Owned";
            }
            else
            {
                buyButtonText.text = "Buy";
                downBuyPriceText.text = "$ 5000";
                lockPanel.SetActive(true);

            }
        }
        else if (props == true)
        {
            // The props tab covers two rows, front props (down texts) and top props (up texts);
            // the lock panel is shown unless both previews are owned.
            if (PlayerPrefs.HasKey("Props" + currentProps) || currentProps == 0)
            {
                if (PlayerPrefs.HasKey("PropsTop" + currentPropsTop) || currentPropsTop == 0)
                {
                    lockPanel.SetActive(false);
                    downBuyPriceText.text = "Owned";
                    upBuyPriceText.text = "Owned";
                    buyButtonText.text = "Select";
                    buyButtonTopText.text = "Select";
                }
                else
                {
                    downBuyPriceText.text = "Owned";
                    upBuyPriceText.text = "$ 5000";
                    buyButtonText.text = "Select";
                    buyButtonTopText.text = "Buy";
                    lockPanel.SetActive(true);
                }
            }
            else
            {
                if (PlayerPrefs.HasKey("PropsTop" + currentPropsTop) || currentPropsTop == 0)
                {
                    upBuyPriceText.text = "Owned";
                    downBuyPriceText.text = "$ 5000";
                    buyButtonText.text = "Buy";
                    buyButtonTopText.text = "Select";
                    lockPanel.SetActive(true);

                }
                else
                {
                    downBuyPriceText.text = "$ 5000";
                    upBuyPriceText.text = "$ 5000";
                    buyButtonText.text = "Buy";
                    buyButtonTopText.text = "Buy";
                    lockPanel.SetActive(true);
                }
            }

        }
        else if (number == true)
        {
            if (PlayerPrefs.HasKey("Number" + currentNumber) || currentNumber == 0)
            {
                lockPanel.SetActive(false);
                downBuyPriceText.text = "Owned";
                buyButtonText.text = "Select";
            }
            else
            {
                downBuyPriceText.text = "$ 5000";
                buyButtonText.text = "Buy";
                lockPanel.SetActive(true);
            }
        }
        else if (upgrade == true)
        {
            // Upgrade rule: the saved level shows Owned with the button disabled, one level above
            // it can be bought, and anything higher is disabled, so levels are bought one at a
            // time. E.g. with 2 saved, preview 3 is buyable and preview 4 is not.
            if (currentUpgrade == PlayerPrefs.GetInt("UpgradeLevel"))
            {
                customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = false;
                downBuyPriceText.text = "Owned";
                buyButtonText.text = "Select";
            }
            else if (currentUpgrade - 1 == PlayerPrefs.GetInt("UpgradeLevel"))
            {
                customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = true;
                downBuyPriceText.text = "$ 5000";
                buyButtonText.text = "Buy";
            }
            else
            {
                customizationPanel.transform.Find("BuyButton").gameObject.GetComponent<Button>().interactable = false;
                downBuyPriceText.text = "$ 5000";
                buyButtonText.text = "Buy";
            }

        }
    }

    /// <summary>
    /// Buys or selects the previewed item of the active tab. An owned or index 0 item is only
    /// selected; another costs 5000, taken through UpdateMoney, and gets its ownership key and
    /// current key. A short balance shows the OK-only notice.
    /// </summary>
    public void BuySelectedCustom()
    {
        if (skin == true)
        {
            if (PlayerPrefs.HasKey("Skin" + currentMaterial) || currentMaterial == 0)
            {
                PlayerPrefs.SetInt("CurrentSkin", currentMaterial);
            }
            else if (money >= 5000)
            {
                UpdateMoney(5000);
                PlayerPrefs.SetInt("Skin" + currentMaterial, 1);
                PlayerPrefs.SetInt("CurrentSkin", currentMaterial);
            }
            else
            {
                popUpPanelTitleText.text = "Dont have enough money";
                popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
                popUpPanel.SetActive(true);
                Debug.Log("Mot enoug money");
            }
        }
        else if (props == true)
        {
            if (PlayerPrefs.HasKey("Props" + currentProps) || currentProps == 0)
            {
                PlayerPrefs.SetInt("CurrentProps", currentProps);
            }
            else if (money >= 5000)
            {
                UpdateMoney(5000);
                PlayerPrefs.SetInt("Props" + currentProps, 1);
                PlayerPrefs.SetInt("CurrentProps", currentProps);
            }
            else
            {
                popUpPanelTitleText.text = "Dont have enough money";
                popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
                popUpPanel.SetActive(true);
                Debug.Log("Mot enoug money");
            }
        }
        else if (number == true)
        {
            if (PlayerPrefs.HasKey("Number" + currentNumber) || currentNumber == 0)
            {
                PlayerPrefs.SetInt("CurrentNumber", currentNumber);
            }
            else if (money >= 5000)
            {
                UpdateMoney(5000);
                PlayerPrefs.SetInt("Number" + currentNumber, 1);
                PlayerPrefs.SetInt("CurrentNumber", currentNumber);
            }
            else
            {
                popUpPanelTitleText.text = "Dont have enough money";
                popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
                popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
                popUpPanel.SetActive(true);
                Debug.Log("Mot enoug money");
            }
        }
        else if (upgrade == true)
        {
            // An upgrade is bought only when the preview is above the saved level; the saved level
            // then becomes the preview, at a price of 5000.
            if (PlayerPrefs.GetInt("UpgradeLevel") < currentUpgrade)
            {
                if (money >= 5000)
                {
                    UpdateMoney(5000);
                    PlayerPrefs.SetInt("UpgradeLevel", currentUpgrade);
                }
                else
                {
                    popUpPanelTitleText.text = "Dont have enough money";
                    popUpPanel.transform.Find("Background").transform.Find("NoButton").gameObject.SetActive(false);
                    popUpPanel.transform.Find("Background").transform.Find("YesButton").gameObject.SetActive(false);
                    popUpPanel.transform.Find("Background").transform.Find("OKButton").gameObject.SetActive(true);
                    popUpPanel.SetActive(true);
                    Debug.Log("Mot enoug money");
                }
            }

        }
        // CheckCustom refreshes the labels so a bought item reads Owned at once; the new keys
        // reach the prefabs when SetSelectedCustom next runs.
        CheckCustom();
        SaveMoney();
    }
    /// <summary>
    /// Saves the previewed skin, front prop or symbol as current for the active tab; the upgrade
    /// tab has no branch here.
    /// </summary>
    public void UseSelectedCustom()
    {
        if (skin == true)
        {
            PlayerPrefs.SetInt("CurrentSkin", currentMaterial);
        }
        else if (props == true)
        {
            PlayerPrefs.SetInt("CurrentProps", currentProps);
        }
        else if (number == true)
        {
            PlayerPrefs.SetInt("CurrentNumber", currentNumber);
        }
    }

    /// <summary>
    /// Leaves customization: reapplies the saved look so unsaved previews fall back, resets the
    /// view to 60 and the preview indexes to saved values, then shows the main menu.
    /// </summary>
    public void DonewithCustomization()
    {
        SetSelectedCustom();
        CheckCustom();
        Camera.main.fieldOfView = 60;
        currentMaterial = PlayerPrefs.GetInt("CurrentSkin", 0);
        currentNumber = PlayerPrefs.GetInt("CurrentNumber", 0);
        currentUpgrade = PlayerPrefs.GetInt("UpgradeLevel", 0);
        customizationPanel.SetActive(false);
        SwitchStatus(6);
    }

    public void OK()
    {
        popUpPanel.SetActive(false);
    }
    public void NoForBuy()
    {
        popUpPanel.SetActive(false);
    }
    /// <summary>
    /// Writes the in-memory balance to Money; it runs at the end of every SwitchStatus, UpdateMoney
    /// and BuySelectedCustom call.
    /// </summary>
    private void SaveMoney()
    {
        PlayerPrefs.SetInt("Money", money);
    }

    /// <summary>
    /// Counts the money label toward the new balance, one step per physics step. money already
    /// holds the new balance, and num is the change still to show, moved toward 0 at each step.
    /// </summary>
    private IEnumerator AnimMoney(int num)
    {
        if (num < 0)
        {
            // Small gains under 10 step by 1, e.g. -3 shows money-2, money-1, then money. Larger
            // gains step by 100, e.g. -10000 takes 100 steps.
            if (num > -10)
            {
                while (num < 0)
                {
                    num++;
                    moneyText.text = "$ " + (money + num);
                    yield return new WaitForFixedUpdate();
                }
            }
            else
            {
                while (num < 0)
                {
                    num += 100;
                    moneyText.text = "$ " + (money + num);
                    yield return new WaitForFixedUpdate();
                }
            }
        }
        else
        {
            // Spending counts down by 100, e.g. 500 shows money+400 down to money in five steps. A
            // num of 0 lands here and skips the loop.
            while (num > 0)
            {
                num -= 100;
                moneyText.text = "$ " + (money + num);
                yield return new WaitForFixedUpdate();
            }
        }
        // The last line sets the exact balance, whatever the 100-sized steps left on the label.
        moneyText.text = "$ " + money;
    }

    /// <summary>
    /// Applies saved settings and sets the settings controls to match, with defaults of sound on,
    /// music on, quality LOW and control ARROW.
    /// </summary>
    private void SettingWarmUp()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            settingsPanel.soundToggle.isOn = true;
            AudioListener.volume = 1;
        }
        else
        {
            settingsPanel.soundToggle.isOn = false;
            AudioListener.volume = 0;
        }
        // Music is the AudioSource on the main camera, so that camera needs one; sound uses the
        // global AudioListener.volume.
        if (PlayerPrefs.GetInt("Music", 1) == 0)
        {
            settingsPanel.musicToggle.isOn = false;
            Camera.main.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            settingsPanel.musicToggle.isOn = true;
            Camera.main.GetComponent<AudioSource>().mute = false;
        }
        // Saved quality 1 to 4 maps to Unity quality level 0 to 3 and a label; any other value
        // leaves both as they are.
        if (PlayerPrefs.GetInt("Quality", 1) == 1)
        {
            settingsPanel.qualityText.text = "LOW";
            QualitySettings.SetQualityLevel(0);
        }
        else if (PlayerPrefs.GetInt("Quality", 1) == 2)
        {
            settingsPanel.qualityText.text = "MEDIUM";
            QualitySettings.SetQualityLevel(1);
        }
        else if (PlayerPrefs.GetInt("Quality", 1) == 3)
        {
            settingsPanel.qualityText.text = "HIGH";
            QualitySettings.SetQualityLevel(2);
        }
        else if (PlayerPrefs.GetInt("Quality", 1) == 4)
        {
            settingsPanel.qualityText.text = "FANTASTIC";
            QualitySettings.SetQualityLevel(3);
        }
        // Control 1 shows ARROW and any other value shows TILT.
        if (PlayerPrefs.GetInt("Control", 1) == 1)
        {
            settingsPanel.controlText.text = "ARROW";
        }
        else
        {
            settingsPanel.controlText.text = "TILT";
        }
    }

    /// <summary>
    /// Saves the sound toggle as 1 or 0 and sets the global listener volume to match.
    /// </summary>
    public void Sound(bool toggle)
    {
        if (toggle == true)
        {
            PlayerPrefs.SetInt("Sound", 1);
            AudioListener.volume = 1;
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
            AudioListener.volume = 0;
        }
    }

    /// <summary>
    /// Saves the music toggle and mutes or unmutes the main camera's AudioSource;
    /// AudioListener.volume is not touched.
    /// </summary>
    public void Music(bool toggle)
    {
        if (toggle == true)
        {
            PlayerPrefs.SetInt("Music", 1);
            Camera.main.GetComponent<AudioSource>().mute = false;
        }
        else
        {
            PlayerPrefs.SetInt("Music", 0);
            Camera.main.GetComponent<AudioSource>().mute = true;
        }
    }

    /// <summary>
    /// Steps quality up one level, using the label text as the current state. At FANTASTIC, or with
    /// any other label text, nothing changes, so the label strings must match those SettingWarmUp
    /// sets exactly.
    /// </summary>
    public void NextQualityText()
    {

        if (settingsPanel.qualityText.text == "LOW")
        {
            settingsPanel.qualityText.text = "MEDIUM";
            PlayerPrefs.SetInt("Quality", 2);
            QualitySettings.SetQualityLevel(1);
            Debug.Log("Quality : 2");
        }
        else if (settingsPanel.qualityText.text == "MEDIUM")
        {
            settingsPanel.qualityText.text = "HIGH";
            PlayerPrefs.SetInt("Quality", 3);
            QualitySettings.SetQualityLevel(2);
            Debug.Log("Quality : 3");
        }
        else if (settingsPanel.qualityText.text == "HIGH")
        {
            settingsPanel.qualityText.text = "FANTASTIC";
            PlayerPrefs.SetInt("Quality", 4);
            QualitySettings.SetQualityLevel(3);
            Debug.Log("Quality : 4");
        }
    }

    /// <summary>
    /// Reverse of NextQualityText, stopping at LOW.
    /// </summary>
    public void PrevQualityText()
    {
        if (settingsPanel.qualityText.text == "MEDIUM")
        {
            settingsPanel.qualityText.text = "LOW";
            PlayerPrefs.SetInt("Quality", 1);
            QualitySettings.SetQualityLevel(0);
            Debug.Log("Quality : 1");
        }
        else if (settingsPanel.qualityText.text == "HIGH")
        {
            settingsPanel.qualityText.text = "MEDIUM";
            PlayerPrefs.SetInt("Quality", 2);
            QualitySettings.SetQualityLevel(1);
            Debug.Log("Quality : 2");
        }
        else if (settingsPanel.qualityText.text == "FANTASTIC")
        {
            settingsPanel.qualityText.text = "HIGH";
            PlayerPrefs.SetInt("Quality", 3);
            QualitySettings.SetQualityLevel(2);
            Debug.Log("Quality : 3");
        }
    }

    /// <summary>
    /// SelectControl1 and SelectControl2 keep the two control toggles exclusive and save 1 or 2 to
    /// Control.
    /// </summary>
    public void SelectControl1()
    {
        settingsPanel.control1.isOn = true;
        settingsPanel.control2.isOn = false;
        PlayerPrefs.SetInt("Control", 1);
        Debug.Log("Control : 1");
    }

    public void SelectControl2()
    {
        settingsPanel.control1.isOn = false;
        settingsPanel.control2.isOn = true;
        PlayerPrefs.SetInt("Control", 2);
        Debug.Log("Control : 2");
    }

    /// <summary>
    /// Flips between ARROW (1) and TILT (2) by reading the label; any label other than ARROW
    /// switches to ARROW.
    /// </summary>
    public void NextControl()
    {
        if (settingsPanel.controlText.text == "ARROW")
        {
            settingsPanel.controlText.text = "TILT";
            PlayerPrefs.SetInt("Control", 2);
            Debug.Log("Control : 2");
        }
        else
        {
            settingsPanel.controlText.text = "ARROW";
            PlayerPrefs.SetInt("Control", 1);
            Debug.Log("Control : 1");
        }

    }

    /// <summary>
    /// Saves the auto gas choice as 1 or 0; this class does not read it back.
    /// </summary>
    public void AutoGas(bool toggle)
    {
        if (toggle == true)
        {
            PlayerPrefs.SetInt("AutoGas", 1);
            Debug.Log("AutoGas : On");
        }
        else
        {
            PlayerPrefs.SetInt("AutoGas", 0);
            Debug.Log("AutoGas : Off");
        }
    }

    public void ToInfoPanel()
    {
        infoPanel.SetActive(true);
    }

    /// <summary>
    /// Reports each win achievement whose threshold (1, 3, 5, 10, 50) simpleWins has reached, at
    /// 100 percent, ignoring the results. E.g. 7 wins reports the 1, 3 and 5 achievements again on
    /// each call. Nothing is sent unless the user is signed in.
    /// </summary>
    void CheckAchievement()
    {
        if (Social.localUser.authenticated)
        {
            if (simpleWins >= 1)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WINS_1", 100.0f, (bool success) => { });
            }
            if (simpleWins >= 3)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WINS_3", 100.0f, (bool success) => { });
            }
            if (simpleWins >= 5)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WINS_5", 100.0f, (bool success) => { });
            }
            if (simpleWins >= 10)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WINS_10", 100.0f, (bool success) => { });
            }
            if (simpleWins >= 50)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_WINS_50", 100.0f, (bool success) => { });
            }
        }
    }

    /// <summary>
    /// Sends the win count, tournament win count and best practice score to their leaderboards when
    /// signed in, skipping any that are 0.
    /// </summary>
    void CheckLeaderBoard()
    {
        if (Social.localUser.authenticated)
        {
            if (simpleWins != 0)
            {
                Social.ReportScore(simpleWins, "LEADERBOARD_ID_WINS", (bool success) => { });
            }
            if (tournamentWins != 0)
            {
                Social.ReportScore(tournamentWins, "LEADERBOARD_ID_TOURNAMENT_WINS", (bool success) => { });
            }
            if (practiceScore != 0)
            {
                Social.ReportScore(practiceScore, "LEADERBOARD_ID_PRACTICE_SCORE", (bool success) => { });
            }
        }
    }

    /// <summary>
    /// Deletes every PlayerPrefs key, including money, unlocks and tournament progress. Fields in
    /// memory keep their values, and the next SaveMoney call, e.g. from any SwitchStatus, writes
    /// the old balance back.
    /// </summary>
    public void DELETEALL()
    {
        PlayerPrefs.DeleteAll();
    }

    public void OpenPrivacyPolicy()
    {
        Application.OpenURL("https://studio.example/PrivacyPolicy/privacy.html");
    }
}

/*
 * Walks the menu scene through its panels, shops, tournament bracket and settings. Each test
 * starts the menu with chosen saved keys and issues Play commands. It then checks which panels are
 * shown, texts, sprites and the saved keys that carry state from one start to the next. Restart
 * keeps the saved keys, which is how these tests check that choices persist. The meaning of each
 * SwitchStatus number is known only from what the tests see on screen after it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// Gives null instead of throwing when the image has no sprite, so a missing sprite fails an
    /// assertion.
    /// </summary>
    private static string Sprite(GameObject g) => g.GetComponent<Image>().sprite?.name;

    [Fact]
    public void FirstStartShowsTheMainMenu()
    {
        Start();
        // A first start with no saved keys shows zero wins and saves the starting 100.
        Assert.Equal("Wins : 0", Text("WinsText"));
        Assert.Equal("Tournament Wins : 0", Text("TournamentWinsText"));
        Assert.Equal("$ 100", Text("MoneyText"));
        Assert.Equal(100, Saved("Money"));
        Assert.Contains("Scene: Menu", Do("show"));
    }

    [Fact]
    public void StartRestoresTheSavedGameAndAddsTheEarnings()
    {
        Start(("Money", 500), ("MoneyEarned", 300), ("SimpleWin", 4), ("TournamentWins", 2), ("SelectedBall", 3),
              ("Quality", 3), ("Control", 2), ("Sound", 0), ("Music", 0));
        Assert.Equal("Wins : 4", Menu.winsText.text);
        Assert.Equal("Tournament Wins : 2", Menu.tournamentWinsText.text);
        // Money 500 plus MoneyEarned 300: the label starts at 700 and reaches 800 after 0.1 s,
        // when 800 is saved and MoneyEarned is cleared to 0.
        Assert.Equal("$ 700", Text("MoneyText"));
        Do("wait 0.1");
        Assert.Equal("$ 800", Text("MoneyText"));
        Assert.Equal(800, Saved("Money"));
        Assert.Equal(0, Saved("MoneyEarned"));
        // Quality 3 reads HIGH and Control 2 reads TILT, the same mapping the settings test walks
        // through.
        Assert.Equal("HIGH", Menu.settingsPanel.qualityText.text);
        Assert.Equal("TILT", Menu.settingsPanel.controlText.text);
        Assert.False(Menu.settingsPanel.soundToggle.isOn);
        Assert.False(Menu.settingsPanel.musicToggle.isOn);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Assert.Equal("BallMaterial3", Menu.ballPractice.GetComponent<Renderer>().material.name);
        Assert.Equal("BallMaterial3", Find("Ball(Clone)").GetComponent<Renderer>().material.name);
        // Four wins with no Rated key bring up the rate panel in place of the main panel; Rated 1,
        // or only three wins, keeps it hidden.
        Assert.True(Shown("RatePanel"));
        Assert.False(Shown("MainPanel"));

        Start(("SimpleWin", 4), ("Rated", 1));
        Assert.False(Shown("RatePanel"));
        Start(("SimpleWin", 3));
        Assert.False(Shown("RatePanel"));
    }

    [Fact]
    public void AClickOnTheBallKicksItOnceUntilAFreshBallIsBack()
    {
        Start();
        // A click away from the ball gives no output.
        Assert.Equal("", Do("click 10 10"));
        GameObject ball = Find("Ball(Clone)");
        // A hit on the ball plays its sound, launches it faster than 10 and enables every trail.
        Assert.Contains("Sound: Ball(Clone)", Do("click 400 240"));
        Vector3 velocity = ball.GetComponent<Rigidbody>().velocity;
        Assert.True(velocity.magnitude > 10);
        Assert.True(ball.GetComponent<MenuShooting>().trail.All(t => t.enabled));
        // While the kicked ball lives, another click does nothing and its velocity stays the same.
        Assert.Equal("", Do("click 400 240"));
        Assert.Equal(velocity, ball.GetComponent<Rigidbody>().velocity);
        // After 4 s the kicked ball is destroyed, and a fresh one waits at the spawn with its
        // trails off and can be kicked again.
        Do("wait 4");
        // Unity's == reports the destroyed ball as null even though the reference is still held.
        Assert.True(ball == null);
        GameObject fresh = Find("Ball(Clone)");
        Assert.Equal(Menu.ballSpawn.position, fresh.transform.position);
        Assert.DoesNotContain(fresh.GetComponent<MenuShooting>().trail, t => t.enabled);
        Assert.Contains("Sound", Do("click 400 240"));
    }

    [Fact]
    public void EscapeQuitsOnlyFromTheMainPanel()
    {
        Start();
        // Status 5 shows the settings panel, where Escape does nothing; Escape quits only on the
        // main panel.
        Do("call MenuManager SwitchStatus 5", "key Escape");
        Assert.False(Engine.quit);
        Do("call MenuManager BackToMain", "key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void FriendlyMatchIsSetUpAndLoaded()
    {
        Start(("Map", 2));
        Do("call MenuManager SwitchStatus 0");
        // Opening the friendly panel already fills in an away flag and valid opponent and goal
        // counts before any choice is made.
        Assert.NotNull(Sprite(Find("AwayFriendlyFlag")));
        Assert.Contains(Text("OpponentsText"), new[] { "1v1", "2v2", "3v3" });
        Assert.Contains(Text("ModeText"), new[] { "1 goal", "2 goals", "3 goals", "4 goals", "5 goals" });
        Do("call MenuManager SelectHomeTeam 5", "call MenuManager SelectAwayTeam 7");
        Assert.Equal("Flag5", Sprite(Find("HomeFriendlyFlag")));
        Assert.Equal("Flag7", Sprite(Find("AwayFriendlyFlag")));
        while (Text("OpponentsText") != "3v3") Do("call MenuManager NextOpponents");
        // From 3v3 the opponents wrap to 1v1, and two steps back from there land on 2v2.
        Do("call MenuManager NextOpponents");
        Assert.Equal("1v1", Text("OpponentsText"));
        Do("call MenuManager PrevOpponents", "call MenuManager PrevOpponents");
        Assert.Equal("2v2", Text("OpponentsText"));
        while (Text("ModeText") != "5 goals") Do("call MenuManager NextScoreMode");
        // Goals wrap the same way: from 5 to 1, then back twice to 4.
        Do("call MenuManager NextScoreMode");
        Assert.Equal("1 goal", Text("ModeText"));
        Do("call MenuManager PrevScoreMode", "call MenuManager PrevScoreMode");
        Assert.Equal("4 goals", Text("ModeText"));

        Do("call MenuManager SwitchStatus 3");
        Assert.True(Shown("Map2"));
        // Home 5, away 7, 2v2 and 4 goals are saved by the time the map panel opens.
        Assert.Equal(new[] { 5, 7, 1, 2, 4 }, new[] { "FriendlyHome", "FriendlyAway", "Mode", "Opponents", "ScoreMode" }.Select(Saved));
        // Three steps from Map2 reach Map5, which shows its Panel and disables Play; one more step
        // wraps to Map0 and enables Play, and one step back returns to Map5.
        Do("call MenuManager NextMap", "call MenuManager NextMap", "call MenuManager NextMap");
        Assert.True(Find("Map5").transform.Find("Panel").gameObject.activeSelf);
        Assert.False(Find("PlayButtonAtMapSelect").GetComponent<Button>().interactable);
        Do("call MenuManager NextMap");
        Assert.True(Shown("Map0"));
        Assert.True(Find("PlayButtonAtMapSelect").GetComponent<Button>().interactable);
        Do("call MenuManager PrevMap");
        Assert.True(Shown("Map5"));
        // A random pick lands on one of maps 0 to 3, and that map is saved when Loading runs.
        Do("call MenuManager RandomMap");
        int map = Enumerable.Range(0, 6).Single(i => Shown("Map" + i));
        Assert.InRange(map, 0, 3);

        // Held from before Loading, which shows an ad and moves to the Game scene.
        Image away = Menu.awayFlag.GetComponent<Image>();
        Assert.Contains("Ad: an interstitial", Do("call MenuManager Loading"));
        Assert.Equal("Flag7", away.sprite.name);
        Assert.Equal(map, Saved("Map"));
        Assert.Contains("Scene: Game", Do("show"));
    }

    [Fact]
    public void TournamentIsDrawnPlayedAndForfeited()
    {
        Start();
        Do("call MenuManager SwitchStatus 8");
        // The draw saves seven distinct teams from 1 to 23 in Team2 to Team8 and shows them as
        // Flag<n> sprites on FlagPos1 to 7. The number is read after the four-letter prefix. The
        // draw also starts round 1 against the first drawn team.
        int[] teams = Enumerable.Range(2, 7).Select(i => Saved("Team" + i)).ToArray();
        Assert.Equal(7, teams.Distinct().Count());
        Assert.All(teams, t => Assert.InRange(t, 1, 23));
        Assert.Equal(teams, Enumerable.Range(1, 7).Select(i => Sprite(Find("FlagPos" + i))).Select(s => int.Parse(s.Substring(4))));
        Assert.Equal(1, Saved("Round"));
        Assert.Equal(teams[0], Saved("Opponent"));
        // Forfeiting sets the round back to 0 and hides the tournament panel and the bracket
        // flags.
        Do("call MenuManager ForfeitTournament");
        Assert.Equal(0, Saved("Round"));
        Assert.False(Shown("Euro2016Panel"));
        Assert.False(Menu.flagPos[1].activeSelf);

        // After team 4 is picked, the tournament loads a map from 0 to 3 in the Game scene.
        Do("call MenuManager SelectTeam 4", "call MenuManager LoadingTournament");
        Assert.InRange(Saved("Map"), 0, 3);
        Assert.Contains("Scene: Game", Do("show"));
    }

    [Fact]
    public void MatchResultsFillTheBracket()
    {
        // Teams 1 to 7 in Team2 to Team8 make a fixed bracket.
        var bracket = new[] { ("Team2", 1), ("Team3", 2), ("Team4", 3), ("Team5", 4), ("Team6", 5), ("Team7", 6), ("Team8", 7) };
        // Round 1 with a win moves on to round 2: FlagPos8 to 11 appear, FlagPos12 does not, and
        // FlagPos9 shows the new opponent.
        Start(bracket.Append(("Round", 1)).Append(("Win", 1)).ToArray());
        Assert.True(Shown("FlagPos8") && Shown("FlagPos11") && !Shown("FlagPos12"));
        Assert.Equal(2, Saved("Round"));
        Assert.Equal("Flag" + Saved("Opponent"), Sprite(Find("FlagPos9")));

        // Each Restart with Win 1 moves one round further; round 3 shows FlagPos12 and 13.
        PlayerPrefs.SetInt("Win", 1);
        Restart();
        Assert.True(Shown("FlagPos12") && Shown("FlagPos13") && !Shown("FlagPos14"));
        Assert.Equal(3, Saved("Round"));

        // A third win ends the tournament. After 1 s the final flag shows the player's country
        // sprite, the champions image appears, one tournament win is counted and the round returns
        // to 0.
        PlayerPrefs.SetInt("Win", 1);
        Restart();
        Do("wait 1");
        Assert.Equal("SelectedCountry", Sprite(Find("FlagPos14")));
        Assert.True(Shown("ChampionsImage"));
        Assert.Equal("Tournament Wins : 1", Menu.tournamentWinsText.text);
        Assert.Equal(0, Saved("Round"));

        // Round 2 with Win 2 and Random2 3 puts Flag3 on FlagPos12 and shows the champions image
        // right after start, with no wait.
        Start(bracket.Append(("Round", 2)).Append(("Win", 2)).Append(("Random2", 3)).ToArray());
        Assert.Equal("Flag3", Sprite(Find("FlagPos12")));
        Assert.True(Shown("FlagPos14") && Shown("ChampionsImage"));
        Assert.Equal(0, Saved("Round"));
    }

    [Fact]
    public void BallShopSellsAndSelectsBalls()
    {
        // With 1000 money and ball 3 owned, ball 0 starts selected, ball 3 shows as owned but not
        // selected, and ball 2 is locked.
        Start(("Money", 1000), ("Car3", 1));
        Do("call MenuManager ToSelectCar");
        Transform car(int i) => Find("CarButton" + i).transform;
        Assert.True(car(0).Find("Select").gameObject.activeSelf);
        Assert.True(car(3).Find("Simple").gameObject.activeSelf);
        Assert.True(car(2).Find("Lock").gameObject.activeSelf);
        // Ball 2 costs 750 (1000 - 750 = 250); buying it also unlocks it, selects it and puts its
        // material on the menu ball.
        Do("call MenuManager BuyBall 2", "wait 1");
        Assert.Equal(250, Saved("Money"));
        Assert.Equal("$ 250", Text("MoneyText"));
        Assert.Equal(1, Saved("Car2"));
        Assert.Equal(2, Saved("SelectedBall"));
        Assert.False(car(2).Find("Lock").gameObject.activeSelf);
        Assert.True(car(2).Find("Select").gameObject.activeSelf);
        Assert.Equal("BallMaterial2", Find("Ball(Clone)").GetComponent<Renderer>().material.name);

        // With 250 left, ball 1 cannot be bought: a popup with only an OK button appears, and
        // neither the key nor the money changes.
        Do("call MenuManager BuyBall 1");
        Assert.Equal("Dont have enough money", Text("PopUpPanelTitleText"));
        Assert.True(Shown("OKButton") && !Shown("YesButton") && !Shown("NoButton"));
        Assert.False(PlayerPrefs.HasKey("Car1"));
        Assert.Equal(250, Saved("Money"));
        Do("call MenuManager OK");
        Assert.False(Shown("PopUpPanel"));

        // Selecting ball 3 moves the selection mark off ball 2.
        Do("call MenuManager SelectCar 3");
        Assert.Equal(3, Saved("SelectedBall"));
        Assert.False(car(2).Find("Select").gameObject.activeSelf);
        Do("call MenuManager NextAtCarSelect");
        Assert.True(Shown("MainPanel") && !Shown("CarSelectPanel"));
    }

    [Fact]
    public void CustomizationBuysPaintsPropsAndUpgrades()
    {
        // 16000 pays for a paint at 5000, a top prop at 5000 and upgrade level 1 at 5000, leaving
        // 1000, which is too little for level 2.
        Start(("Money", 16000));
        // Customization narrows the camera to 40 degrees; finishing it restores 60.
        Do("call MenuManager ToCostumization");
        Assert.Equal(40, Camera.main.fieldOfView);
        Assert.Equal("Choose your paint", Text("CostumizeTitleText"));
        // From Paint0, one step back wraps to the locked Paint3 priced 5000, and one step forward
        // returns to the owned Paint0.
        Do("call MenuManager PrevCustomization");
        Assert.Equal("Paint3", Menu.menuCarRenderer.sharedMaterial.name);
        Assert.True(Shown("LockPanel"));
        Assert.Equal("$ 5000", Text("DownBuyPriceText"));
        Assert.Equal("Buy", Text("BuyButtonText"));
        Do("call MenuManager NextCustomization");
        Assert.Equal("Paint0", Menu.menuCarRenderer.sharedMaterial.name);
        Assert.Equal("Owned", Text("DownBuyPriceText"));
        // Buying Paint1 saves it as the current skin and turns the button label to Select.
        Do("call MenuManager NextCustomization", "call MenuManager BuySelectedCustom");
        Assert.Equal(11000, Saved("Money"));
        Assert.Equal(1, Saved("CurrentSkin"));
        Assert.Equal("Select", Text("BuyButtonText"));

        // Using number 1 saves it and sets its texture on the number material.
        Do("toggle NumberButton", "call MenuManager NextCustomization", "call MenuManager UseSelectedCustom");
        Assert.Equal(1, Saved("CurrentNumber"));
        Assert.Equal("Number1", Menu.numberMaterial.GetTexture("_MainTex").name);

        // The top prop row steps on its own and shows its price in the upper price text; buying it
        // saves CurrentPropsTop 1, and a plain Prev then shows PropsFront2.
        Do("toggle PropsButton", "call MenuManager NextTopProps");
        Assert.True(Shown("PropsTop1") && !Shown("PropsTop0"));
        Assert.Equal("$ 5000", Text("UpBuyPriceText"));
        Do("call MenuManager BuyTopProps");
        Assert.Equal(6000, Saved("Money"));
        Assert.Equal(1, Saved("CurrentPropsTop"));
        Do("call MenuManager PrevCustomization");
        Assert.True(Shown("PropsFront2"));

        // The buy button is disabled two levels ahead of the owned level and enabled one level
        // ahead, where bar 1 is green and bar 2 white.
        Do("toggle UpgradeButton", "call MenuManager NextCustomization", "call MenuManager NextCustomization");
        Assert.False(Find("BuyButton").GetComponent<Button>().interactable);
        Do("call MenuManager PrevCustomization");
        Assert.True(Find("BuyButton").GetComponent<Button>().interactable);
        Assert.Equal(Color.green, Find("UpgradeBar1").GetComponent<Image>().color);
        Assert.Equal(Color.white, Find("UpgradeBar2").GetComponent<Image>().color);
        Do("call MenuManager BuySelectedCustom");
        Assert.Equal(1, Saved("UpgradeLevel"));
        Assert.Equal(1000, Saved("Money"));
        // Trying level 2 with 1000 left opens the no-money popup, and the level stays at 1.
        Do("call MenuManager NextCustomization", "call MenuManager BuySelectedCustom");
        Assert.Equal("Dont have enough money", Text("PopUpPanelTitleText"));
        Assert.Equal(1, Saved("UpgradeLevel"));
        // Five more steps end with bar 5 green.
        for (int i = 0; i < 5; i++) Do("call MenuManager NextCustomization");
        Assert.Equal(Color.green, Find("UpgradeBar5").GetComponent<Image>().color);

        Do("call MenuManager OK", "call MenuManager DonewithCustomization");
        // Level 1 sets the player prefab to torque 2200 and top speed 175, and Paint1 goes onto
        // its body.
        Assert.Equal(2200, Menu.playerPrefab.GetComponent<RCC_CarControllerV3>().engineTorque);
        Assert.Equal(175, Menu.playerPrefab.GetComponent<RCC_CarControllerV3>().maxspeed);
        Assert.Equal("Paint1", Menu.playerPrefab.transform.Find("Chassis").Find("CarMiniBody").GetComponent<Renderer>().sharedMaterial.name);
        Assert.Equal(60, Camera.main.fieldOfView);
        Assert.True(Shown("MainPanel") && !Shown("CustomizationPanel"));
    }

    [Fact]
    public void SettingsAreSavedAndRestored()
    {
        Start();
        // Turning sound, music and auto gas off sets the listener volume to 0, mutes the camera's
        // audio source and saves 0 for each key.
        Do("call MenuManager ToSettings", "toggle SoundToggle", "toggle MusicToggle", "toggle AutoGasToggle");
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { "Sound", "Music", "AutoGas" }.Select(Saved));
        // Quality runs from LOW (0) to FANTASTIC (4): four steps up from LOW save 4, and one step
        // back gives HIGH, the value 3.
        Do("call MenuManager PrevQualityText");
        Assert.Equal("LOW", Text("QualityText"));
        for (int i = 0; i < 4; i++) Do("call MenuManager NextQualityText");
        Assert.Equal("FANTASTIC", Text("QualityText"));
        Assert.Equal(4, Saved("Quality"));
        Do("call MenuManager PrevQualityText");
        Assert.Equal("HIGH", Text("QualityText"));
        // The two control toggles exclude each other and save 1 or 2; NextControl from 1 gives 2,
        // shown as TILT.
        Do("call MenuManager SelectControl2");
        Assert.True(Find("Control2").GetComponent<Toggle>().isOn && !Find("Control1").GetComponent<Toggle>().isOn);
        Assert.Equal(2, Saved("Control"));
        Do("call MenuManager SelectControl1");
        Assert.True(Find("Control1").GetComponent<Toggle>().isOn && !Find("Control2").GetComponent<Toggle>().isOn);
        Assert.Equal(1, Saved("Control"));
        Do("call MenuManager NextControl");
        Assert.Equal("TILT", Text("ControlText"));
        Assert.Equal(2, Saved("Control"));

        // Restart keeps the saved keys, so the reopened settings show the same choices.
        Restart();
        Do("call MenuManager ToSettings");
        Assert.False(Find("SoundToggle").GetComponent<Toggle>().isOn);
        Assert.False(Find("MusicToggle").GetComponent<Toggle>().isOn);
        Assert.Equal("HIGH", Text("QualityText"));
        Assert.Equal("TILT", Text("ControlText"));
    }

    [Fact]
    public void PlayGamesGetsTheWinsOnStart()
    {
        // The achievement and score records live on a shared instance, so they are emptied before
        // this start.
        GooglePlayGames.PlayGamesPlatform.Instance.achievements.Clear();
        GooglePlayGames.PlayGamesPlatform.Instance.scores.Clear();
        // Five wins unlock only the five-win achievement and are posted along with the practice
        // best; with no tournament wins, nothing is posted for tournaments.
        Start(("SimpleWin", 5), ("BestPracticeScore", 1500));
        string shown = Do("call MenuManager ToAchievements", "call MenuManager ToLeaderboards");
        Assert.Contains("ACHIEVEMENT_ID_WINS_5 100%", shown);
        Assert.DoesNotContain("WINS_10", shown);
        Assert.Contains("LEADERBOARD_ID_WINS 5", shown);
        Assert.Contains("LEADERBOARD_ID_PRACTICE_SCORE 1500", shown);
        Assert.DoesNotContain("TOURNAMENT", shown);
    }

    [Fact]
    public void DeleteAllClearsEverySavedKey()
    {
        Start(("Money", 700), ("Car1", 1), ("Round", 2));
        Do("call MenuManager DELETEALL");
        // HasKey is passed as the predicate, so the assertion fails if any of the three keys is
        // left.
        Assert.DoesNotContain(new[] { "Money", "Car1", "Round" }, PlayerPrefs.HasKey);
    }

    [Fact]
    public void LinksOpenTheirAddressesAndRatingIsRemembered()
    {
        // Each link command prints the address it opens; RateUs also saves Rated 1 and swaps the
        // rate panel for the main one.
        Start(("SimpleWin", 1));
        Assert.Contains("Open URL: https://studio.example/PrivacyPolicy/privacy.html", Do("call MenuManager OpenPrivacyPolicy"));
        Assert.Contains("Open URL: market://search?q=pub:Example Studio", Do("call MenuManager MoreGames"));
        Assert.Contains("Open URL: market://details?id=com.example.carfootball", Do("call MenuManager RateUs"));
        Assert.Equal(1, Saved("Rated"));
        Assert.True(Shown("MainPanel") && !Shown("RatePanel"));
    }

    [Fact]
    public void PracticeIsLoadedMutedBehindTheLoadingPanel()
    {
        Start();
        // Held before the call, then checked as active while the practice scene loads with the
        // volume at 0 and an ad shown.
        GameObject loading = Menu.loadingPanel1;
        Assert.Contains("Ad: an interstitial", Do("call MenuManager ToPractice"));
        Assert.True(loading.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("Scene: Practice", Do("show"));
    }

    [Fact]
    public void PanelsSwitch()
    {
        Start();
        // 1 and 9 show the home team choice, 2 the away choice, 10 and 13 the friendly panel, and
        // 5 settings, each hiding the panel checked beside it.
        Do("call MenuManager SwitchStatus 1");
        Assert.True(Shown("SelectHomeTeamPanel") && !Shown("FriendlyPanelMiddle"));
        Do("call MenuManager SwitchStatus 2");
        Assert.True(Shown("SelectAwayTeamPanel") && !Shown("SelectHomeTeamPanel"));
        Do("call MenuManager SwitchStatus 9");
        Assert.True(Shown("SelectHomeTeamPanel") && !Shown("FriendlyPanel"));
        Do("call MenuManager SwitchStatus 10");
        Assert.True(Shown("FriendlyPanel") && !Shown("SelectHomeTeamPanel"));
        Do("call MenuManager SwitchStatus 2", "call MenuManager SwitchStatus 13");
        Assert.True(Shown("FriendlyPanel") && !Shown("SelectAwayTeamPanel"));
        Do("call MenuManager SwitchStatus 5");
        Assert.True(Shown("SettingPanel") && !Shown("FriendlyPanel"));
        Do("call MenuManager ToInfoPanel");
        Assert.True(Shown("InfoPanel"));
        Do("call MenuManager BackToMain");
        Assert.True(Shown("MainPanel") && !Shown("SettingPanel") && !Shown("InfoPanel"));
        // ToSelectHomeTeam opens the home choice over the main panel; from the map panel,
        // BackToFriendly and then ToSelectAwayTeam reach the away choice.
        Do("call MenuManager ToSelectHomeTeam");
        Assert.True(Shown("MainPanel") && Shown("SelectHomeTeamPanel"));
        Do("call MenuManager SwitchStatus 3", "call MenuManager BackToFriendly", "call MenuManager ToSelectAwayTeam");
        Assert.True(Shown("SelectAwayTeamPanel") && !Shown("MapSelectPanel"));

        // StartEuro2016 shows the bracket; once Round is set to 0, BackToMain hides its flags
        // again.
        Do("call MenuManager SwitchStatus 8", "call MenuManager BackToMain");
        Do("call MenuManager StartEuro2016");
        Assert.True(Shown("FlagPos1"));
        PlayerPrefs.SetInt("Round", 0);
        Do("call MenuManager BackToMain");
        Assert.False(Menu.flagPos[1].activeSelf);
    }
}

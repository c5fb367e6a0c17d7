/*
 * Builds each scene in code for the engine's build list, filling every field the game's scripts
 * read and naming each object after that field so host commands can reach it by name. Assets runs
 * once per process and makes the shared materials, sprites, textures and prefabs. Engine.Prefab
 * takes each prefab's tree, as it stands at that call, out of the scene list, so later scene loads
 * do not destroy it and Find does not see it. Menu, Practice and Game each call Assets first and
 * run inside Engine.Load while loading is set, so no Awake runs until Load awakens the finished
 * scene. The assets are static, so edits one scene makes to them carry into later scenes.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes built in code, as Unity would load them from the scene files: each object a
/// script uses, named after the field it fills. Art is a blank placeholder with a name. The prefabs
/// and materials are assets shared by every scene, so changes to them last for the whole run.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Static, so they outlive every scene load; Assets fills them on its first call.
    /// </summary>
    private static Material[] ballMaterials, carMaterials;
    private static Material numberMaterial, netMaterial;
    private static Texture[] numberTextures;
    private static Sprite[] flags;
    private static GameObject menuBall, ballGame, ballPractice, playerPrefab, teammatePrefab;

    /// <summary>
    /// Makes count new objects named prefix plus index: Named&lt;Sprite&gt;("Flag", 24) gives Flag0
    /// to Flag23.
    /// </summary>
    private static T[] Named<T>(string prefix, int count) where T : UnityEngine.Object, new()
        => Enumerable.Range(0, count).Select(i => new T { name = prefix + i }).ToArray();

    /// <summary>
    /// Creating the GameObject puts it in the current scene at once. The parent is attached before
    /// SetActive, and an object made inactive hides every child later added under it from Find.
    /// </summary>
    private static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Each component gets an object of its own, named after the field it will fill.
    /// </summary>
    private static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
        => Obj(name, parent, active).AddComponent<T>();

    private static Text Label(string name, GameObject parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>
    /// isOn is set before the listener is added, so building the panel fires no handler; only later
    /// changes reach it.
    /// </summary>
    private static Toggle Switch(string name, GameObject parent, bool on, Action<bool> listener)
    {
        Toggle t = Add<Toggle>(name, parent);
        t.isOn = on;
        if (listener != null) t.onValueChanged.Add(listener);
        return t;
    }

    /// <summary>
    /// The Ball tag is what ShotScript checks on a collision. The tree is made a prefab before it
    /// is returned, so anything added under it afterwards is still created in the scene.
    /// </summary>
    private static GameObject Ball(string name, float radius, float mass)
    {
        GameObject ball = Obj(name, tag: "Ball");
        ball.AddComponent<Rigidbody>().mass = mass;
        ball.AddComponent<SphereCollider>().radius = radius;
        ball.AddComponent<Renderer>().material = ballMaterials[0];
        return Engine.Prefab(ball);
    }

    /// <summary>
    /// The body renderer sits two levels down, under Chassis then CarMiniBody, and starts with
    /// paint 0.
    /// </summary>
    private static GameObject Car(string name, string tag = "Untagged")
    {
        GameObject car = Obj(name, tag: tag);
        Add<Renderer>("CarMiniBody", Obj("Chassis", car)).sharedMaterial = carMaterials[0];
        return car;
    }

    /// <summary>The assets, made once, when the first scene loads.</summary>
    private static void Assets()
    {
        // flags is set first, so every call after the first returns here and the assets are made
        // once per run.
        if (flags != null) return;
        flags = Named<Sprite>("Flag", 24);
        ballMaterials = Named<Material>("BallMaterial", 9);
        carMaterials = Named<Material>("Paint", 4);
        numberTextures = Named<Texture>("Number", 4);
        numberMaterial = new Material { name = "NumberMaterial" };
        netMaterial = new Material { name = "Net" };

        menuBall = Ball("Ball", 1, 0.5f);
        menuBall.AddComponent<AudioSource>();
        MenuShooting shooting = menuBall.AddComponent<MenuShooting>();
        // The two trails are added after Ball made menuBall a prefab, so they join the current
        // scene as its children.
        shooting.trail = new[] { Add<TrailRenderer>("Trail1", menuBall), Add<TrailRenderer>("Trail2", menuBall) };
        shooting.ballmat = new PhysicMaterial { name = "BallBounce" };
        ballGame = Ball("BallGame", 1, 1);
        ballPractice = Ball("BallPractice", 1, 1);

        // Rigidbody, collider, controller and the three front and three top prop slots are all
        // added before Prefab, so the whole tree leaves the scene together.
        playerPrefab = Car("Player", "MyCar");
        playerPrefab.AddComponent<Rigidbody>();
        playerPrefab.AddComponent<Collider>();
        playerPrefab.AddComponent<RCC_CarControllerV3>();
        PropsManager props = playerPrefab.AddComponent<PropsManager>();
        props.propsFront = Enumerable.Range(0, 3).Select(i => Obj("PropsFront" + i, playerPrefab)).ToArray();
        props.propsTop = Enumerable.Range(0, 3).Select(i => Obj("PropsTop" + i, playerPrefab)).ToArray();
        Engine.Prefab(playerPrefab);
        // The teammate is only a body, with no rigidbody or scripts.
        teammatePrefab = Engine.Prefab(Car("Teammate"));
    }

    private static GameObject MainCamera(GameObject parent, Vector3 position)
    {
        GameObject camera = Obj("Main Camera", parent, tag: "MainCamera");
        camera.transform.position = position;
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        return camera;
    }

    /// <summary>
    /// Builds the menu: a manager object, the camera, the display car, the money label and one root
    /// per panel. Every panel but MainPanel starts inactive, so its children stay out of Find until
    /// a script activates it.
    /// </summary>
    public static void Menu()
    {
        Assets();
        GameObject managerObject = Obj("MenuManager");
        MenuManager menu = managerObject.AddComponent<MenuManager>();
        PlatformDefines platform = managerObject.AddComponent<PlatformDefines>();
        platform.packageName = "com.example.carfootball";
        platform.publisherName = "Example Studio";

        MainCamera(null, new Vector3(0, 1, -10));
        menu.ballSpawn = Obj("BallSpawn").transform;
        menu.ballSpawn.position = new Vector3(0, 1, 0);
        // These hold the prefabs themselves, which are not in the scene.
        menu.ball = menuBall;
        menu.ballGame = ballGame;
        menu.ballPractice = ballPractice;
        menu.ballmat = ballMaterials;
        menu.flags = flags;
        menu.selectedCountry = new Sprite { name = "SelectedCountry" };
        menu.playerPrefab = playerPrefab;
        menu.teammatePrefab = teammatePrefab;
        menu.carMaterials = carMaterials;
        menu.numberMaterial = numberMaterial;
        menu.numberTexture = numberTextures;

        menu.menuCar = Obj("MenuCar");
        menu.menuCarRenderer = menu.menuCar.AddComponent<Renderer>();
        // The number renderer and menu.numberMaterial are the same Material, so a texture or
        // colour set through one shows on the other.
        Add<Renderer>("Number", menu.menuCar).material = numberMaterial;
        menu.propsFrontContainer = Enumerable.Range(0, 3).Select(i => Obj("PropsFront" + i, menu.menuCar)).ToArray();
        menu.propsTopContainer = Enumerable.Range(0, 3).Select(i => Obj("PropsTop" + i, menu.menuCar)).ToArray();
        menu.moneyText = Label("MoneyText", null);

        menu.mainPanel = Obj("MainPanel");
        menu.winsText = Label("WinsText", menu.mainPanel);
        menu.tournamentWinsText = Label("TournamentWinsText", menu.mainPanel);

        GameObject settings = Obj("SettingPanel", active: false);
        // Sound and music start on and reach the menu's handlers only on later changes; the two
        // control toggles have no listener, with Control1 on and Control2 off.
        menu.settingsPanel = new MenuManager.SettingsPanel
        {
            settingPanelPrefab = settings,
            soundToggle = Switch("SoundToggle", settings, true, menu.Sound),
            musicToggle = Switch("MusicToggle", settings, true, menu.Music),
            qualityText = Label("QualityText", settings, "LOW"),
            controlText = Label("ControlText", settings, "ARROW"),
            control1 = Switch("Control1", settings, true, null),
            control2 = Switch("Control2", settings, false, null),
            autoGas = Switch("AutoGasToggle", settings, true, menu.AutoGas),
        };

        menu.loadingPanel = Obj("LoadingPanel", active: false);
        menu.homeFlag = Add<Image>("HomeFlag", menu.loadingPanel).gameObject;
        menu.awayFlag = Add<Image>("AwayFlag", menu.loadingPanel).gameObject;
        menu.loadingPanel1 = Obj("LoadingPanel1", active: false);

        menu.euro2016Panel = Obj("Euro2016Panel", active: false);
        menu.flagPos = Enumerable.Range(0, 15).Select(i => Add<Image>("FlagPos" + i, menu.euro2016Panel, false).gameObject).ToArray();
        menu.firstLinks = Obj("FirstLinks", menu.euro2016Panel, false);
        menu.firstLinksRight = Obj("FirstLinksRight", menu.euro2016Panel, false);
        menu.secondLinks = Obj("SecondLinks", menu.euro2016Panel, false);
        menu.secondLinksRight = Obj("SecondLinksRight", menu.euro2016Panel, false);
        menu.championsImage = Obj("ChampionsImage", menu.euro2016Panel, false);
        menu.forfeitButton = Add<Button>("ForfeitButton", menu.euro2016Panel).gameObject;
        menu.tournamentGoButton = Add<Button>("TournamentGoButton", menu.euro2016Panel).gameObject;

        menu.friendlyPanel = Obj("FriendlyPanel", active: false);
        menu.friendlyPanelMiddle = Obj("FriendlyPanelMiddle", menu.friendlyPanel);
        menu.homeFriendlyFlag = Add<Image>("HomeFriendlyFlag", menu.friendlyPanelMiddle).gameObject;
        menu.awayFriendlyFlag = Add<Image>("AwayFriendlyFlag", menu.friendlyPanelMiddle).gameObject;
        menu.opponentsText = Label("OpponentsText", menu.friendlyPanelMiddle, "1v1");
        menu.modeText = Label("ModeText", menu.friendlyPanelMiddle, "3 goals");
        menu.selectTeamPanel = Obj("SelectTeamPanel", active: false);
        menu.selectHomeTeamPanel = Obj("SelectHomeTeamPanel", active: false);
        menu.selectAwayTeamPanel = Obj("SelectAwayTeamPanel", active: false);

        menu.mapSelectPanel = Obj("MapSelectPanel", active: false);
        menu.maps = Enumerable.Range(0, 6).Select(i => Obj("Map" + i, menu.mapSelectPanel, false)).ToArray();
        foreach (GameObject map in menu.maps) Obj("Panel", map, false);
        menu.playButtonAtMapSelect = Add<Button>("PlayButtonAtMapSelect", menu.mapSelectPanel).gameObject;

        menu.carSelectPanel = Obj("CarSelectPanel", active: false);
        menu.carButtons = Enumerable.Range(0, 9).Select(i => Add<Button>("CarButton" + i, menu.carSelectPanel)).ToArray();
        foreach (Button button in menu.carButtons)
            foreach (string part in new[] { "Lock", "Simple", "Select" }) Obj(part, button.gameObject, false);
        menu.carSelectUnlockText = Label("CarSelectUnlockText", menu.carSelectPanel);

        menu.ratePanel = Obj("RatePanel", active: false);
        menu.infoPanel = Obj("InfoPanel", active: false);
        menu.popUpPanel = Obj("PopUpPanel", active: false);
        GameObject background = Obj("Background", menu.popUpPanel);
        menu.popUpPanelTitleText = Label("PopUpPanelTitleText", background, "Buy this ball?");
        foreach (string part in new[] { "NoButton", "YesButton", "OKButton" }) Add<Button>(part, background, part != "OKButton");

        GameObject custom = menu.customizationPanel = Obj("CustomizationPanel", active: false);
        // The four toggles share one ToggleGroup: turning one on first turns off whichever other
        // is on, firing that one's listener with false, then fires the new one's listener with
        // true.
        ToggleGroup group = custom.AddComponent<ToggleGroup>();
        Switch("SkinButton", custom, false, menu.SkinCustomization).group = group;
        Switch("NumberButton", custom, false, menu.NumberCustomization).group = group;
        Switch("PropsButton", custom, false, menu.PropsCustomization).group = group;
        Switch("UpgradeButton", custom, false, menu.UpgradeCustomization).group = group;
        // Each label is a child of its button, so it is shown and hidden with the customization
        // panel.
        menu.buyButtonText = Label("BuyButtonText", Add<Button>("BuyButton", custom).gameObject, "Select");
        menu.buyButtonTopText = Label("BuyButtonTopText", Add<Button>("BuyTopButton", custom).gameObject, "Select");
        menu.upperSelector = Obj("UpperSelector", custom, false);
        menu.upBuyPriceText = Label("UpBuyPriceText", custom);
        menu.downBuyPriceText = Label("DownBuyPriceText", custom);
        menu.costumizeTitleTExt = Label("CostumizeTitleText", custom);
        menu.lockPanel = Obj("LockPanel", custom, false);
        menu.upgradeImage = Enumerable.Range(0, 6).Select(i => Add<Image>("UpgradeBar" + i, custom)).ToArray();
    }

    /// <summary>
    /// Builds practice: a manager with one player car prefab and the practice ball prefab, the
    /// spawn points, four hidden maps, a follow camera, hidden UI panels, a trigger goal, a trigger
    /// for NoobTrigger, the HUD text root and the arrow.
    /// </summary>
    public static void Practice()
    {
        Assets();
        PracticeManager practice = Add<PracticeManager>("PracticeManager");
        practice.playerCarsPrefab = new[] { playerPrefab };
        practice.ballPrefab = ballPractice;
        practice.playerNames = new[] { "Player" };
        practice.spawnPos = Obj("SpawnPos").transform;
        practice.spawnPos.position = new Vector3(0, 0, -20);
        practice.ballTransform = Enumerable.Range(0, 4).Select(i => Obj("BallSpawn" + i).transform).ToArray();
        // The four spawns sit 4 apart across x at -6, -2, 2 and 6, all at height 1 and z 10.
        for (int i = 0; i < 4; i++) practice.ballTransform[i].position = new Vector3(i * 4 - 6, 1, 10);
        practice.mapPrefabs = Enumerable.Range(0, 4).Select(i => Obj("Map" + i, active: false)).ToArray();

        GameObject vehicleCamera = Obj("VehicleCamera");
        vehicleCamera.AddComponent<VehicleCamera>();
        // The main camera is a child of VehicleCamera, placed 6 further along -z than the car
        // spawn at z -20.
        MainCamera(vehicleCamera, new Vector3(0, 2, -26));
        practice.fadeAnim = Add<Animator>("Fade");

        practice.tapToStartPanel = Obj("TapToStartPanel", active: false);
        practice.controlPanel = Obj("ControlPanel", active: false);
        // Arrow controls start active and tilt controls inactive, both inside the hidden control
        // panel.
        practice.arrowcontrolPanel = Obj("ArrowControlPanel", practice.controlPanel);
        practice.tiltcontrolPanel = Obj("TiltControlPanel", practice.controlPanel, false);
        practice.practicePanel = Obj("PracticePanel", active: false);
        practice.shotsText = Label("ShotsText", practice.practicePanel, "Shots");
        practice.shotsRemainingText = Label("ShotsRemainingText", practice.practicePanel, "10");
        practice.scoreText = Label("ScoreText", practice.practicePanel, "$0");
        practice.pausePanel = Obj("PausePanel", active: false);
        practice.pausePanelTypeText = Label("PausePanelTypeText", practice.pausePanel);
        practice.pausePanelScoreText = Label("PausePanelScoreText", practice.pausePanel);
        practice.endPanel = Obj("EndPanel", active: false);
        practice.finalScoreText = Label("FinalScoreText", practice.endPanel);
        practice.bestScoreText = Label("BestScoreText", practice.endPanel);
        practice.newBest = Obj("NewBest", practice.endPanel, false);
        practice.goalPanel = Obj("GoalPanel", active: false);
        practice.goalPanelText = Label("GoalPanelText", practice.goalPanel);
        practice.loadingPanel = Obj("LoadingPanel", active: false);

        GameObject goal = Obj("Goal");
        // The goal is a trigger, so "touch Goal X" sends OnTriggerEnter to its scripts, while the
        // reverse order sends OnCollisionEnter both ways. The trigger script and the Net renderer
        // share netMaterial, so a change to it shows on both.
        goal.AddComponent<Collider>().isTrigger = true;
        goal.AddComponent<AudioSource>();
        goal.AddComponent<PracticeGoalScoredTrigger>().net = netMaterial;
        Add<Renderer>("Net", goal).material = netMaterial;
        GameObject noob = Obj("NoobTrigger");
        noob.AddComponent<Collider>().isTrigger = true;
        noob.AddComponent<NoobTrigger>();
        Add<bl_HUDText>("HUDText");
        Add<FollowBallArrow>("Arrow").transform.position = new Vector3(0, 3, -15);
    }

    /// <summary>
    /// Builds a match: the canvas controller, fade, camera, reset object, a ball, two cars on
    /// spawns 30 apart facing each other, and a trigger on the gate roof.
    /// </summary>
    public static void Game()
    {
        Assets();
        CanvasController canvas = Add<CanvasController>("CanvasController");
        GameObject fade = Obj("Fade");
        fade.AddComponent<Animator>();
        fade.AddComponent<FadeScript>();
        MainCamera(null, new Vector3(0, 10, -30));
        Add<RCCResetScene>("RCCResetScene");

        // Instantiate runs while loading is set, so the clone is awoken with the rest of the scene
        // when Load finishes; it is renamed from BallGame(Clone) to Ball so host commands reach
        // it.
        canvas.ball = UnityEngine.Object.Instantiate(ballGame, Vector3.zero, Quaternion.identity);
        canvas.ball.name = "Ball";
        // BallSpawn stays at the origin, where the ball starts, so AfterGoalReset puts the ball
        // back there.
        canvas.ballSpawn = Obj("BallSpawn").transform;
        canvas.carSpawns = new[] { Obj("PlayerSpawn").transform, Obj("OpponentSpawn").transform };
        canvas.carSpawns[0].position = new Vector3(0, 0, -15);
        canvas.carSpawns[1].position = new Vector3(0, 0, 15);
        // LookRotation of (0, 0, -1) turns the opponent spawn half a turn about y, toward the
        // player spawn.
        canvas.carSpawns[1].rotation = Quaternion.LookRotation(new Vector3(0, 0, -1));
        // Only the player car is cloned from the prefab with its controller and props. The
        // opponent body is built here and then given the rigidbody and collider that
        // AfterGoalReset and contacts need.
        canvas.cars = new[] { UnityEngine.Object.Instantiate(playerPrefab, canvas.carSpawns[0].position, canvas.carSpawns[0].rotation), Car("OpponentCar") };
        canvas.cars[0].name = "PlayerCar";
        canvas.cars[1].AddComponent<Rigidbody>();
        canvas.cars[1].AddComponent<Collider>();
        canvas.cars[1].transform.position = canvas.carSpawns[1].position;
        canvas.cars[1].transform.rotation = canvas.carSpawns[1].rotation;

        GameObject roof = Obj("GateRoof");
        roof.transform.position = new Vector3(0, 4, 30);
        roof.AddComponent<Collider>().isTrigger = true;
        roof.AddComponent<GateRoofTrigger>();
    }
}

// The game's scenes as Unity's editor would have saved them: only the objects that the scripts use, each public
// field wired as the inspector would. Sprites and clips are named placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Order matters: Helis builds one object per entry in this order, and every scene unpacks the
    /// result by index, so h[0] is always "Gunship" and h[4] "mi17showcase".
    /// </summary>
    static readonly string[] Helicopters = { "Gunship", "Tiger", "Cobra", "havoc", "mi17showcase" };

    /// <summary>
    /// The list order is the build order, so Application.LoadLevel(int) and loadedLevel count from
    /// "mainmenu" as 0. All four battle scenes share one builder and differ only in name.
    /// </summary>
    public static void Register() => Engine.Register(
        ("mainmenu", MainMenu), ("storeScene2", Store2), ("storeScene", Store), ("Missions", MissionSelect), ("upgradescene", Upgrades),
        ("gunshipbattlescene1", Mission), ("gunshipbattlescene2", Mission), ("gunshipbattlescene3", Mission), ("gunshipbattlescene4", Mission));

    static void MainMenu()
    {
        // While a scene is being built, Engine holds back Awake and OnEnable; Switch sends them
        // once the whole scene exists, so every field wired below is set before any script sees a
        // message.
        var m = Add<MainMenuController>("MainMenuController");
        m.Menu = Obj("Menu");
        m.dollars = Label("dollars", m.Menu);
        // Both arrows start hidden; the menu script decides whether to show them.
        m.PreviousButton = Obj("PreviousButton", m.Menu, false);
        m.nextButton = Obj("nextButton", m.Menu, false);
        // The dialogs are roots of their own, outside Menu, so hiding Menu does not hide them.
        m.quitdialog = Obj("quitdialog", null, false);
        m.SettingDialauge = Obj("SettingDialauge", null, false);
        (m.S_on, m.S_off, m.click) = (Art<Sprite>("S_on"), Art<Sprite>("S_off"), Art<AudioClip>("click"));
        m.soundButton = Button("soundButton", m.SettingDialauge, m.S_on);
        m.calliberationButton = Button("calliberationButton", m.SettingDialauge, m.S_on);
        // All five helicopters carry the Player tag, but only the Gunship is active, and
        // GameObject.Find and the tag searches skip inactive objects; currentheli starts on that
        // same Gunship object.
        var h = Helis(true, "Player");
        (m.Appache, m.Tiger, m.Cobra, m.Havoc, m.Mi17, m.currentheli) = (h[0], h[1], h[2], h[3], h[4], h[0]);
        // Each source is started here so that a script asking isPlaying gets true, as if the sound
        // had been set to play on awake.
        foreach (var g in h.Append(Obj("FighterAI")).Append(Obj("Mi24"))) g.AddComponent<AudioSource>().Play();
        // The MainCamera tag is what lets Camera.main find this camera.
        var camera = Obj("Main Camera", null, true, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().Play();
    }

    static void Store2()
    {
        var s = Add<StoreController2>("StoreController2");
        (s.text, s.DollarText) = (Label("text"), Label("DollarText"));
        s.PriceTag = Obj("PriceTag");
        // The label starts as "Price: ", the prefix the store text begins with before a price is
        // set.
        s.Price = Label("Price", s.PriceTag, "Price: ");
        (s.Life, s.Speed, s.MissileCpacity) = (Label("Life"), Label("Speed"), Label("MissileCpacity"));
        (s.play, s.Purchs, s.click) = (Art<Sprite>("play"), Art<Sprite>("purchase"), Art<AudioClip>("click"));
        s.purchse = Button("purchse", null, s.Purchs);
        s.Upgrade = Button("Upgrade", null, Art<Sprite>("upgrade"));
        // Label returns the Text, while these fields hold GameObjects, so the label's object is
        // stored.
        s.CommingSoon = Label("CommingSoon", null, "Coming soon", false).gameObject;
        s.RateUs = Label("RateUs", null, "Enjoying the game? Rate us", false).gameObject;
        var h = Helis(false);
        (s.Appache, s.Tiger, s.Cobra, s.Havoc, s.Mi17) = (h[0], h[1], h[2], h[3], h[4]);
        string[] about = { "The heavy gunship", "Fast and light", "Agile attack helicopter", "Armoured and deadly", "The big transport" };
        // The about array follows Helicopters order, so i pairs each helicopter with its hidden
        // "<name> description" label, e.g. i = 1 gives "Tiger description" with "Fast and light".
        for (int i = 0; i < h.Length; i++)
            h[i].AddComponent<TextActivation>().Description = Label(h[i].name + " description", null, about[i], false).gameObject;
        // The rotor is a child of the inactive Tiger, so it gets no messages until Tiger is shown.
        Add<TigerRotorRotation>("rotor", h[1]).speed = 300;
        Label("Text", null, "More helicopters are on the way", false);
        Obj("Chinook", null, false);
    }

    static void Store()
    {
        var s = Add<StoreController>("StoreController");
        (s.text, s.DollarText, s.Price) = (Label("text"), Label("DollarText"), Label("Price", null, "Price: "));
        Obj("Gunship", null, true, "Player");
        // Only the Gunship starts visible; the others are inactive and tagged Untagged.
        foreach (var name in new[] { "Tiger", "Cobra", "Chinook" }) Obj(name, null, false);
        Add<Reset>("Reset");
    }

    static void MissionSelect()
    {
        var m = Add<Missions>("Missions");
        m.Loadingtext = Label("Loadingtext");
        // The bar's image carries a named placeholder sprite.
        m.LoadingBar = Picture("LoadingBar", null, Art<Sprite>("bar"));
        (m.Lock2, m.Lock3, m.Lock4) = (Obj("Lock2"), Obj("Lock3"), Obj("Lock4"));
        m.missionDescription = Obj("missionDescription", null, false);
        m.missionDesText = Label("missionDesText", m.missionDescription);
        m.click = Art<AudioClip>("click");
    }

    static void Upgrades()
    {
        var u = Add<upgradecontroller>("upgradecontroller");
        (u.onepoint, u.twopoint, u.threepoint, u.click) = (Art<Sprite>("onepoint"), Art<Sprite>("twopoint"), Art<Sprite>("threepoint"), Art<AudioClip>("click"));
        // All three upgrade meters start on the blank sprite; the script swaps in the point
        // sprites.
        var blank = Art<Sprite>("blank");
        (u.Speed, u.health, u.Missilecapacity) = (Picture("Speed", null, blank), Picture("health", null, blank), Picture("Missilecapacity", null, blank));
        (u.speeddollarText, u.healthdollarText, u.missiledollarText) = (Label("speeddollarText"), Label("healthdollarText"), Label("missiledollarText"));
        (u.Info, u.dollars) = (Label("Info"), Label("dollars"));
        var h = Helis(false);
        (u.Appache, u.Tiger, u.Cobra, u.Havoc, u.Mi17) = (h[0], h[1], h[2], h[3], h[4]);
    }

    // The four missions differ in their art, which is not here.
    static void Mission()
    {
        // Pause and MissionCompleteController share one object, so either can reach the other with
        // GetComponent.
        var controller = Obj("GameController");
        var p = controller.AddComponent<Pause>();
        var complete = controller.AddComponent<MissionCompleteController>();
        p.TopBar = Obj("TopBar");
        complete.Targetcounter = Label("Targetcounter", p.TopBar);
        p.PauseMenu = Obj("PauseMenu", null, false);
        p.PauseTip = Label("PauseTip", p.PauseMenu);
        p.GameOverDialog = Obj("GameOverDialog", null, false);
        p.gameOverTip = Label("gameOverTip", p.GameOverDialog);
        var d = p.MissionCompdialog = Obj("MissionCompdialog", null, false);
        (p.PreviousCashText, p.DestructionCashText, p.AmmoUsedText) = (Label("PreviousCashText", d), Label("DestructionCashText", d), Label("AmmoUsedText", d));
        (p.MissionRewardText, p.TotalCashText) = (Label("MissionRewardText", d), Label("TotalCashText", d));
        p.Tips = new[] { "Keep moving to dodge the anti aircraft fire", "Upgrade your helicopter in the store", "Watch the radar for targets" };
        p.click = Art<AudioClip>("click");

        // The Player tag is what the cameras, radar and enemies can search for; it starts 20 units
        // up.
        var player = Obj("Player", null, true, "Player");
        player.transform.position = new Vector3(0, 20, 0);
        player.AddComponent<RadarSystem>();
        player.AddComponent<AmmoUsedCost>();
        player.AddComponent<AudioSource>().Play();
        // Camhelper is parented to the player but placed in world space at 22 up, two above it,
        // since positions here do not follow the parent.
        Obj("Camhelper", player, true, "Camhelper").transform.position = new Vector3(0, 22, 0);
        Add<TigerRotorRotation>("rotor", player).speed = 300;
        var camera = Obj("Main Camera", null, true, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<SmoothFollowBB>().distance = 12;
        // Only the rear camera gets a target here; the main camera is not tagged MainCamera's only
        // rival, since this one has no tag.
        var rear = Add<SmoothFollowBB1>("Rear Camera");
        rear.gameObject.AddComponent<Camera>();
        (rear.target, rear.distance) = (player.transform, 6);

        // Three targets tagged "cub", each with its own route of three waypoints under "Route i".
        // For i = 2 the target stands at (80, 0, 40) and patrols (80, 0, 40), (96, 0, 52) and (64,
        // 0, 52), so it starts on its first waypoint.
        for (int i = 1; i <= 3; i++)
        {
            var route = Obj("Route " + i);
            var target = Obj("Target " + i, null, true, "cub");
            target.transform.position = new Vector3(40 * i, 0, 40);
            var patrol = target.AddComponent<patrolBehaviour>();
            (patrol.navAgent = target.AddComponent<NavMeshAgent>()).speed = 8;
            patrol.stopingDistance = 1;
            // Select's index k numbers the waypoints from 1, each placed at its point and parented
            // to the route.
            patrol.AllDestinations = new[] { new Vector3(40 * i, 0, 40), new Vector3(40 * i + 16, 0, 52), new Vector3(40 * i - 16, 0, 52) }
                .Select((at, k) => { var w = Obj("Waypoint " + (k + 1), route).transform; w.position = at; return w; }).ToArray();
        }
    }

    /// <summary>
    /// The object is created active and untagged, then given its parent before SetActive, so that
    /// activeInHierarchy already sees the parent when the state is set.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();
    /// <summary>
    /// Art gives an asset that is nothing but a name, which the host prints in angle brackets.
    /// </summary>
    static T Art<T>(string name) where T : Object, new() => new T { name = name };
    /// <summary>
    /// Every helicopter gets the same tag; only "Gunship" can start active, and only when
    /// gunshipShown is true.
    /// </summary>
    static GameObject[] Helis(bool gunshipShown, string tag = "Untagged") => Helicopters.Select(n => Obj(n, null, gunshipShown && n == "Gunship", tag)).ToArray();

    static Text Label(string name, GameObject parent = null, string text = "", bool active = true)
    {
        var label = Obj(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Image Picture(string name, GameObject parent, Sprite sprite)
    {
        var image = Obj(name, parent).AddComponent<Image>();
        image.sprite = sprite;
        return image;
    }

    /// <summary>
    /// The Button sits on the same object as its Image, so Button.image returns the picture made
    /// here.
    /// </summary>
    static Button Button(string name, GameObject parent, Sprite sprite) => Picture(name, parent, sprite).gameObject.AddComponent<Button>();
}

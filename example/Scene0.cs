/*
 * Builds scene 0 in code. Build clears the static lists, makes the Canvas first because the UI
 * helpers default to it, and then creates the truck, UI panels, menus, power-ups, below-ground
 * originals and pooled objects, linking each script's fields by hand. Add records every
 * MonoBehaviour in Scripts, and Screens names the panel that a script's missing UI goes under.
 * FillEmptyFields runs last and fills only fields still null, so every hand-made link must be set
 * before it. Show turns the Canvas tree into text lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds scene 0 in code, as the engine would build it from the scene file: every script of src/,
/// linked as its code implies. UI, audio and cameras left empty are filled by one helper.
/// </summary>
public static class Scene0
{
    /// <summary>
    /// Filled by Add in the order scripts are created and read only by FillEmptyFields; Build
    /// clears it so that a second build does not revisit scripts from an earlier one.
    /// </summary>
    static readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
    /// <summary>The screen under which the helper puts a script's empty UI fields.</summary>
    static readonly Dictionary<Type, GameObject> Screens = new Dictionary<Type, GameObject>();
    /// <summary>
    /// Root for UI: Ui and Panel use it when no parent is given, and FillEmptyFields uses it for
    /// script types with no entry in Screens. It is set at the top of Build, so those helpers must
    /// not run earlier.
    /// </summary>
    static GameObject Canvas;

    /// <summary>
    /// The position and the yaw are set after parenting, through position and rotation rather than
    /// through local values, and the object is switched on or off last.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true, float yaw = 0)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, z);
        go.transform.rotation = Quaternion.Euler(0, yaw, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Only components that are MonoBehaviours are recorded; the stub's ParticleSystem and Collider
    /// derive from Component, so they never reach FillEmptyFields.
    /// </summary>
    static T Add<T>(GameObject go) where T : Component, new()
    {
        T component = go.AddComponent<T>();
        if (component is MonoBehaviour script) Scripts.Add(script);
        return component;
    }

    /// <summary>
    /// The sizes are full edge lengths, because the stub's Overlaps compares twice the distance
    /// between centres with the sum of sizes; for example, Box(truck, 1, 2, 4) reaches 0.5 to each
    /// side in x.
    /// </summary>
    static void Box(GameObject go, float x, float y, float z) => Add<Collider>(go).size = new Vector3(x, y, z);

    /// <summary>
    /// A null parent means the Canvas, so the sounds made with Ui&lt;AudioSource&gt; also sit under
    /// it, which is why Lines skips AudioSource objects.
    /// </summary>
    static T Ui<T>(string name, GameObject parent) where T : Component, new() =>
        Add<T>(Make(name, (parent ?? Canvas).transform));

    /// <summary>
    /// Panels start hidden unless active is passed, and FillEmptyFields relies on this to give
    /// empty GameObject fields hidden panels.
    /// </summary>
    static GameObject Panel(string name, GameObject parent = null, bool active = false) => Make(name, (parent ?? Canvas).transform, active: active);

    /// <summary>An original that Instantiate copies: below the ground, its copies carry DeleteRoad.</summary>
    static GameObject Original(string name, GameObject truck, string tag = "Untagged")
    {
        // All originals share the point (100, -10, 0); the cars pass the "Sound" tag, and the
        // others keep "Untagged".
        GameObject go = Make(name, null, 100, -10, 0);
        go.tag = tag;
        Add<DeleteRoad>(go).FireTruck = truck;
        return go;
    }

    /// <summary>
    /// The names are looked up as fields by reflection in LinkBuildings, and buildingOriginals
    /// makes one original for each name.
    /// </summary>
    static readonly string[] BuildingNames =
    {
        "Building1", "Building1Red", "Building1LightYellow", "Building1Blue", "Building1Dark", "Building1Green",
        "Building2", "Building2Green", "Building2Red", "Building2LightYellow", "Building2Blue", "Building2Purple", "Building2Gray",
        "Building3", "Building3Green", "Building3Purple", "Building3Orange", "Building3Black", "Building3Red", "Building3Yellow",
        "Building3Gray", "Building3DarkGray",
        "Apartment1", "Apartment1Orange", "Apartment1Gray", "Apartment1DarkGray", "Apartment1Red", "Apartment1White",
        "Apartment2", "Apartment2Orange", "Apartment2Gray", "Apartment2DarkGray", "Apartment2Red", "Apartment2White",
        "Apartment3", "Apartment3Orange", "Apartment3Gray", "Apartment3DarkGray", "Apartment3Red", "Apartment3White",
    };

    /// <summary>
    /// Unlike the building names, each of these must exist as a field on CarSpawn and on
    /// ItemSpawn2, because the loop at the end of Build calls SetValue on GetField's result
    /// directly.
    /// </summary>
    static readonly string[] CarNames = { "GreenCar", "BlackCar", "RedCar", "YellowCar", "GreenBus", "RedBus", "PurpleBus", "YellowBus" };

    /// <summary>Sets each building field of a spawner that the scene has an object for.</summary>
    static void LinkBuildings(object spawner, Func<string, GameObject> building)
    {
        // Through ?. a missing public field skips the whole call, arguments included, so the
        // building delegate (and with it Burnable) runs only for names the spawner really has.
        foreach (string name in BuildingNames)
            spawner.GetType().GetField(name)?.SetValue(spawner, building(name));
    }

    /// <summary>A pooled building on the street's edge: it can burn, and hides once passed.</summary>
    static GameObject Burnable(string name, GameObject truck, Animator can, float x)
    {
        // It starts inactive at z -50, and its fire child and the three walls are made at the same
        // point.
        GameObject building = Make(name, null, x, 0, -50, active: false);
        // The fire starts hidden, while the walls under it are active objects whose particle
        // systems are not playing.
        GameObject fire = Make("Fire", building.transform, x, 0, -50, active: false);
        BuildingFireSpawn burn = Add<BuildingFireSpawn>(building);
        burn.FireTruck = truck.transform;
        burn.MoniesScript = truck;
        burn.Fire = fire;
        burn.can = can;
        burn.Wall1 = Add<ParticleSystem>(Make("Wall1", fire.transform, x, 0, -50));
        burn.Wall2 = Add<ParticleSystem>(Make("Wall2", fire.transform, x, 0, -50));
        burn.Wall3 = Add<ParticleSystem>(Make("Wall3", fire.transform, x, 0, -50));
        Add<DeactivateBuilding>(building).FireTruck = truck;
        // Box(building, 4, 6, 8) spans 2 to each side in x, 3 in y and 4 in z around the
        // building's position.
        Box(building, 4, 6, 8);
        return building;
    }

    public static void Build()
    {
        // Both collections are static, so without these clears a rebuilt scene would keep the
        // scripts and screens of the one before.
        Scripts.Clear();
        Screens.Clear();
        // The Canvas comes first, because Panel and Ui put everything without a parent under it.
        Canvas = Make("Canvas");

        // The truck, its hose and the road.
        GameObject truck = Make("LilSquirter", x: 1.1f);
        // These five scripts share the truck object, so the later links that name the truck for
        // monies, health, fires or score all point at this one object.
        InfinitePlatform platform = Add<InfinitePlatform>(truck);
        Controls controls = Add<Controls>(truck);
        Health health = Add<Health>(truck);
        ScoreData score = Add<ScoreData>(truck);
        Add<TotalFireAchievements>(truck);
        Box(truck, 1, 2, 4);
        GameObject gun = Make("WaterGun", truck.transform);
        ParticleSystem hose = Add<ParticleSystem>(gun);
        // It overrides the stub's default of 5.
        hose.startSpeed = 40;
        Add<FireExtinguish>(gun);
        controls.HoseSpray = hose;
        controls.WaterGun = gun;
        GameObject truck1 = Make("Truck1", truck.transform);
        // Only Truck1 is shown at first, and SwitchTrucks receives both trucks together with the
        // hose.
        GameObject truck2 = Make("Truck2", truck.transform, active: false);

        // There are nine inactive roads, assigned below in threes: 0 to 2 city, 3 to 5 desert and
        // 6 to 8 arctic.
        var roads = new GameObject[9];
        for (int i = 0; i < roads.Length; i++)
        {
            roads[i] = Make("Road", active: false);
            Add<DeleteRoad>(roads[i]).FireTruck = truck;
        }
        // The road generation point is a root object at the origin, so it does not follow the
        // truck's transform.
        platform.generationPoint = Make("RoadGenerationPoint").transform;
        (platform.Road, platform.Road2, platform.Road3) = (roads[0], roads[1], roads[2]);
        (platform.DesertRoad, platform.DesertRoad2, platform.DesertRoad3) = (roads[3], roads[4], roads[5]);
        (platform.ArcticRoad, platform.ArcticRoad2, platform.ArcticRoad3) = (roads[6], roads[7], roads[8]);
        platform.FireAchievementScript = truck;
        platform.MoneyAchievementScript = truck;

        // What two scripts share is linked by hand.
        GameObject gamePlayUI = Panel("GamePlayUI");
        GameObject gameOverScreen = Panel("GameOverScreen");
        GameObject gameOverCam = Panel("GameOverCam");
        GameObject upgradeScreen = Panel("UpgradeScreen");
        GameObject homeScreen = Panel("HomeScreen", active: true);
        GameObject mainCamera = Panel("MainCamera", active: true);
        // The camera's animator is present but disabled.
        Add<Animator>(mainCamera).enabled = false;
        // All three music sources hang under the Canvas, and only BGM is playing at the start.
        AudioSource bgm = Ui<AudioSource>("BGM", null), bgm2 = Ui<AudioSource>("BGM2", null), bgm3 = Ui<AudioSource>("BGM3", null);
        bgm.Play();
        // The starting state has music and sound on: the on icons and buttons are shown, and the
        // mute ones are hidden.
        GameObject musicIcon = Panel("MusicIcon", active: true), muteMusic = Panel("MuteMusic");
        GameObject soundOnIcon = Panel("SoundOnIcon", active: true), soundOffIcon = Panel("SoundOffIcon");
        GameObject soundButton = Panel("SoundButton", active: true), muteSound = Panel("MuteSound");
        GameObject powerUpBar = Panel("PowerUpBar", gamePlayUI);
        Image powerUpBarFill = Ui<Image>("PowerUpBarFill", powerUpBar);
        GameObject doubleFirePic = Panel("DoubleFirePic", gamePlayUI);
        GameObject accessButton = Panel("AccessButton", gamePlayUI, active: true);
        // This single animator is handed to every Burnable building as its can.
        Animator moneyCan = Ui<Animator>("MoneyCan", null);

        score.DistanceText = Ui<Text>("DistanceText", gamePlayUI);
        score.MoniesText = Ui<Text>("MoniesText", gamePlayUI);
        score.FiresText = Ui<Text>("FiresText", gamePlayUI);
        health.HealthBar = Ui<Image>("HealthBar", gamePlayUI);
        platform.MainCam = mainCamera;
        platform.GameOverCam = gameOverCam;
        platform.GameOverScreen = gameOverScreen;
        platform.GamePlayUI = gamePlayUI;
        platform.BGM = bgm;

        // The home screen and the flag that outlives a reload.
        GameObject home = Make("HomeScript");
        HomeMenu menu = Add<HomeMenu>(home);
        platform.HomeScript = home;
        GameObject homeBool = Make("HomeBool");
        StartingGame starting = Add<StartingGame>(homeBool);
        starting.HomeMenuScript = home;
        starting.firetruck = truck;
        GameObject fuelObject = Make("FuelScript");
        Fuel fuel = Add<Fuel>(fuelObject);
        fuel.FireTruck = truck;
        fuel.FuelGauge = Ui<Image>("FuelGauge", gamePlayUI);
        GameObject story = Panel("Story");
        menu.StoryText = Panel("StoryText", story, active: true);
        menu.EndOfStoryText = Panel("EndOfStoryText", story);
        (menu.FireTruck, menu.FuelScript, menu.UpgradeScreen, menu.Camera, menu.HomeScreen) = (truck, fuelObject, upgradeScreen, mainCamera, homeScreen);
        (menu.GamePlayUI, menu.Story, menu.GameOverScreen, menu.GameOverCam) = (gamePlayUI, story, gameOverScreen, gameOverCam);
        (menu.BGM, menu.BGM2, menu.BGM3) = (bgm, bgm2, bgm3);
        // These panels are made here so that PowerUpsScreen can serve as PowerUpMenu's screen and
        // HydrantMenu as HydrantProgression's.
        menu.PowerUpsScreen = Panel("PowerUpsScreen");
        menu.HydrantMenu = Panel("HydrantMenu");

        // The three item lanes ride with the truck; lane 3's generation point carries the other two.
        GameObject itemPoint = Make("ItemGenerationPoint", null, 2.1f, 0.5f, 110);
        var lanes = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // The lanes sit at x -1.9, 0.1 and 2.1; lane 3 shares x 2.1 with itemPoint, which is
            // why it uses itemPoint itself.
            float x = new[] { -1.9f, 0.1f, 2.1f }[i];
            lanes[i] = Make("VehicleScript" + (i + 1), truck.transform, x, 0.5f);
            NewItemSpawn lane = Add<NewItemSpawn>(lanes[i]);
            lane.num = i + 1;
            lane.dist = 40;
            lane.dist2 = 40;
            // Lanes 1 and 2 get child points of itemPoint at their own x and z 110, so moving
            // itemPoint moves all three points.
            lane.generationPoint = i == 2 ? itemPoint.transform : Make("ItemPoint" + (i + 1), itemPoint.transform, x, 0.5f, 110).transform;
        }
        GameObject vehicleGen = Make("VehicleGen1", null, 0, 0.5f, 0);
        Add<InitialMove>(vehicleGen).FireTruck = truck;
        menu.VehicleGen1 = vehicleGen;

        // The power-ups message each other through one object.
        GameObject powerUps = Make("PowerUps");
        // All six power-up scripts share this object, and other scripts reach them through the
        // powerUps reference.
        PowerUpAccess access = Add<PowerUpAccess>(powerUps);
        CoinPowerUp coin = Add<CoinPowerUp>(powerUps);
        FirePowerUp fire = Add<FirePowerUp>(powerUps);
        ShieldPowerUp shield = Add<ShieldPowerUp>(powerUps);
        FuelRefill fuelRefill = Add<FuelRefill>(powerUps);
        HealthRefill healthRefill = Add<HealthRefill>(powerUps);
        access.AccessButton = accessButton;
        (coin.VehicleScript1, coin.VehicleScript2, coin.VehicleScript3, coin.ScoreDataScript) = (lanes[0], lanes[1], lanes[2], truck);
        (coin.PowerUpBar, coin.PowerUpBarFill, coin.DoubleFirePic) = (powerUpBar, powerUpBarFill, doubleFirePic);
        (fire.ScoreMoniesScript, fire.PowerUpBar, fire.PowerUpBarFill, fire.DoubleFirePic) = (truck, powerUpBar, powerUpBarFill, doubleFirePic);
        (shield.HealthScript, shield.FuelScript, shield.PowerUpBar, shield.PowerUpBarFill, shield.DoubleFirePic) = (truck, fuelObject, powerUpBar, powerUpBarFill, doubleFirePic);
        fuelRefill.FuelScript = fuelObject;
        healthRefill.HealthScript = truck;
        PowerUpMenu powerUpMenu = Add<PowerUpMenu>(Make("PowerUpMenu"));
        powerUpMenu.PowerUpsScript = powerUps;
        powerUpMenu.StartGameScript = homeBool;
        // The missing UI of these six scripts lands under GamePlayUI instead of under the bare
        // Canvas.
        foreach (Type type in new[] { typeof(PowerUpAccess), typeof(CoinPowerUp), typeof(FirePowerUp), typeof(ShieldPowerUp), typeof(FuelRefill), typeof(HealthRefill) })
            Screens[type] = gamePlayUI;
        Screens[typeof(PowerUpMenu)] = menu.PowerUpsScreen;

        // Shops, menus, settings.
        Add<UpgradeMenuScript>(Make("UpgradeMenu")).FireTruck = truck;
        Screens[typeof(UpgradeMenuScript)] = upgradeScreen;
        GameObject menus = Make("PauseMenu");
        PauseMenu pause = Add<PauseMenu>(menus);
        HomeMutes mutes = Add<HomeMutes>(menus);
        (pause.BGM, pause.UpgradeScreen, pause.StartGameScript) = (bgm, upgradeScreen, homeBool);
        (pause.MusicIcon, pause.MuteMusic, pause.SoundOnIcon, pause.SoundOffIcon, pause.SoundButton, pause.MuteSound) =
            (mutes.MusicIcon, mutes.MuteMusic, mutes.SoundOnIcon, mutes.SoundOffIcon, mutes.SoundButton, mutes.MuteSound) =
            (musicIcon, muteMusic, soundOnIcon, soundOffIcon, soundButton, muteSound);
        (mutes.BGM, mutes.BGM2, mutes.BGM3) = (bgm, bgm2, bgm3);
        // This panel starts hidden and becomes PauseMenu's screen for its unlinked UI fields.
        pause.Menu = Panel("Menu");
        Screens[typeof(PauseMenu)] = pause.Menu;
        Add<HydrantProgression>(Make("HydrantProgression"));
        Screens[typeof(HydrantProgression)] = menu.HydrantMenu;
        GameObject store = Make("IAPManager");
        Add<IAPManager>(store);
        // IAPs is linked to the object that holds IAPManager, not to the component itself.
        Add<IAPs>(Make("IAPs")).IAPManager = store;
        Add<ChangeQuality>(Make("ChangeQuality"));
        Add<MiscAudio>(Make("MiscAudio"));
        SwitchTrucks switchTrucks = Add<SwitchTrucks>(Make("SwitchTrucks"));
        (switchTrucks.truck1, switchTrucks.truck2, switchTrucks.spray) = (truck1, truck2, hose);
        Add<PowerUpAchievement>(Make("PowerUpAchievement"));

        // Originals that Instantiate copies, below the ground.
        GameObject coinOriginal = Original("Coin", truck);
        Coins coins = Add<Coins>(coinOriginal);
        coins.MoniesScript = truck;
        // The flag is set on the original, so every copy made from it starts with play already
        // true.
        coins.play = true;
        Box(coinOriginal, 0.9f, 1, 1);
        GameObject fuelCan = Original("FuelCan", truck);
        Add<FuelCans>(fuelCan).FuelScript = fuelObject;
        Box(fuelCan, 0.9f, 1, 1);
        GameObject star = Original("Star", truck);
        Star starScript = Add<Star>(star);
        (starScript.MoniesScript, starScript.PowerUpScript, starScript.Btn) = (truck, powerUps, accessButton);
        Box(star, 0.9f, 1, 1);
        var hydrants = new Dictionary<string, GameObject>();
        // The pairs map a hydrant type to its prefs key; Money stores under "Wealth", the key
        // ScoreData checks before it sets MoneyFulfilled.
        foreach (var (type, prefs) in new[] { ("Duty", "Duty"), ("Nav", "Nav"), ("End", "End"), ("Money", "Wealth"), ("Sauce", "Sauce") })
        {
            GameObject hydrant = Original(type + "Hydrant", truck);
            Collectible collectible = Add<Collectible>(hydrant);
            collectible.HydrantType = type;
            collectible.PrefsName = prefs;
            Box(hydrant, 0.9f, 1, 1);
            hydrants[type] = hydrant;
        }
        // Each car original is tagged "Sound" and gets its own honk AudioSource and a 0.9 by 1.5
        // by 3 box.
        var cars = CarNames.ToDictionary(n => n, n =>
        {
            GameObject car = Original(n, truck, "Sound");
            CarBehavior behavior = Add<CarBehavior>(car);
            behavior.FireTruck = truck;
            behavior.honk = Add<AudioSource>(car);
            Box(car, 0.9f, 1.5f, 3);
            return car;
        });
        var buildingOriginals = BuildingNames.ToDictionary(n => n, n => Original(n, truck));
        // This original goes only to poolLeft's ExtraApartment field.
        GameObject extraApartment = Original("ExtraApartment", truck);

        // All three lanes share the same originals for coins, cans, stars and the five hydrants.
        foreach (GameObject lane in lanes)
        {
            NewItemSpawn spawn = lane.GetComponent<NewItemSpawn>();
            (spawn.Coin, spawn.FuelCan, spawn.Star) = (coinOriginal, fuelCan, star);
            (spawn.DutyHydrant, spawn.NavHydrant, spawn.EndHydrant, spawn.MoneyHydrant, spawn.SauceHydrant) =
                (hydrants["Duty"], hydrants["Nav"], hydrants["End"], hydrants["Money"], hydrants["Sauce"]);
        }

        // 21 pooled cars for the lanes.
        for (int i = 0; i < 21; i++)
        {
            // No field refers to these cars: each is an active, "Sound"-tagged root at (40, 0.5,
            // 0) with its own CarBehavior and DeactivateBuilding.
            GameObject vehicle = Make("Vehicle", null, 40, 0.5f, 0);
            vehicle.tag = "Sound";
            CarBehavior behavior = Add<CarBehavior>(vehicle);
            behavior.FireTruck = truck;
            behavior.honk = Add<AudioSource>(vehicle);
            Add<DeactivateBuilding>(vehicle).FireTruck = truck;
            Box(vehicle, 0.9f, 1.5f, 3);
        }

        // Rows of buildings and traffic that move with the truck, each with its own generation point.
        ObjectPoolSpawn poolLeft = Add<ObjectPoolSpawn>(Make("ObjectPoolSpawn", truck.transform, -6));
        // The point is a root object at (-6, 0, 10), not a child of the spawner, so it does not
        // follow the truck's transform.
        poolLeft.generationPoint = Make("PoolPointLeft", null, -6, 0, 10).transform;
        poolLeft.GenPointMovement = 9;
        poolLeft.ExtraApartment = extraApartment;
        // Each field that poolLeft has gets its own new Burnable building at x -6, and the right
        // side below builds another set at x 6, so the two sides never share buildings.
        LinkBuildings(poolLeft, n => Burnable(n, truck, moneyCan, -6));
        ObjectPoolRight poolRight = Add<ObjectPoolRight>(Make("ObjectPoolRight", truck.transform, 6));
        // The yaw of 180 turns the right-hand point to face the other way from the left one.
        poolRight.generationPoint = Make("PoolPointRight", null, 6, 0, 10, yaw: 180).transform;
        LinkBuildings(poolRight, n => Burnable(n, truck, moneyCan, 6));
        BuildingSpawn rowLeft = Add<BuildingSpawn>(Make("BuildingSpawn", truck.transform, -15));
        rowLeft.generationPoint = Make("RowPointLeft", null, -15).transform;
        // Both rows link the same building originals, unlike the pools, which get fresh objects.
        LinkBuildings(rowLeft, n => buildingOriginals[n]);
        BuildingSpawnRight rowRight = Add<BuildingSpawnRight>(Make("BuildingSpawnRight", truck.transform, 15));
        rowRight.generationPoint = Make("RowPointRight", null, 15, yaw: 180).transform;
        LinkBuildings(rowRight, n => buildingOriginals[n]);
        NewBuildingSpawn far = Add<NewBuildingSpawn>(Make("NewBuildingSpawn", truck.transform, -25));
        far.generationPoint = Make("FarPoint", null, -25, yaw: -90).transform;
        far.GenPointMovement = 10;
        far.thisTag = "Building";
        // The 18 far buildings are linked to no field; they carry the "Building" tag that matches
        // the spawner's thisTag.
        for (int i = 0; i < 18; i++)
        {
            GameObject building = Make("FarBuilding", null, -25, 0, -50);
            building.tag = "Building";
            Add<DeactivateBuilding>(building).FireTruck = truck;
        }
        CarSpawn carSpawn = Add<CarSpawn>(Make("CarSpawn", truck.transform, 2.1f, 0.5f));
        carSpawn.generationPoint = Make("CarPoint", null, 2.1f, 0.5f, 40).transform;
        ItemSpawn2 itemSpawn = Add<ItemSpawn2>(Make("ItemSpawn2", truck.transform, -1.9f, 0.5f));
        itemSpawn.generationPoint = Make("ItemPoint", null, -1.9f, 0.5f, 40).transform;
        foreach (object spawner in new object[] { carSpawn, itemSpawn })
        {
            // The car spawner and the item spawner both receive the same car originals and the
            // same coin original.
            foreach (string name in CarNames) spawner.GetType().GetField(name).SetValue(spawner, cars[name]);
            spawner.GetType().GetField("Coin").SetValue(spawner, coinOriginal);
        }

        // This must stay last: only fields that are still null get filled, and any link set after
        // this would replace a placeholder.
        FillEmptyFields();
    }

    /// <summary>
    /// Each public field left empty gets a new object named after the field under the Canvas;
    /// panels start hidden, texts, bars, sounds and animators shown.
    /// </summary>
    static void FillEmptyFields()
    {
        foreach (MonoBehaviour script in Scripts)
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Value-type fields such as bool box to a non-null value, and already-linked
                // fields hold their link, so both are always skipped.
                if (field.GetValue(script) != null) continue;
                // Scripts whose type has no entry fall back to the Canvas.
                GameObject screen = Screens.GetValueOrDefault(script.GetType(), Canvas);
                // An empty GameObject field gets a hidden panel named after the field.
                if (field.FieldType == typeof(GameObject)) field.SetValue(script, Panel(field.Name, screen));
                else if (typeof(Behaviour).IsAssignableFrom(field.FieldType))
                {
                    GameObject go = Make(field.Name, screen.transform);
                    // The field type is known only at run time, so AddComponent is closed over it
                    // by reflection.
                    MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(field.FieldType);
                    field.SetValue(script, add.Invoke(go, null));
                }
            }
    }

    /// <summary>One line for each active object under the Canvas that is seen: name, text or fill.</summary>
    public static IEnumerable<string> Show()
    {
        GameObject canvas = GameObject.Find("Canvas");
        // If no object named Canvas is found, Show yields nothing.
        return canvas == null ? Enumerable.Empty<string>() : Lines(canvas.transform);
    }

    static IEnumerable<string> Lines(Transform parent)
    {
        // Each level filters every Transform from FindObjectsOfType by parent, so which objects
        // appear and in what order depends on that call, and the lines come out depth-first.
        foreach (GameObject go in GameObject.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
                     .Where(t => t.parent == parent).Select(t => t.gameObject))
        {
            // The continue also skips the recursion, so nothing under a sound object is listed.
            if (go.GetComponent<AudioSource>() != null) continue;
            Text text = go.GetComponent<Text>();
            Image image = go.GetComponent<Image>();
            // Text takes precedence over fill, and fill is printed with two decimals: a fill of
            // 0.5 shows as "HealthBar: 0.50".
            yield return text != null ? go.name + ": " + text.text : image != null ? go.name + ": " + image.fillAmount.ToString("0.00") : go.name;
            foreach (string line in Lines(go.transform)) yield return line;
        }
    }
}

/*
 * Builds each scene's objects in code when Host loads it: Register maps build indexes 0 to 11 to
 * builders, and each builder starts with Managers. Managers empties the touch table, adds the
 * shared managers and sets the click prefab that every later Button call reads. Builders then add
 * components and fill the scripts' fields, directly or by reflection (Labels, Buttons,
 * SoundHandler's AudioSource fields, CreateLevelBoard's tile methods). Round builds a playing
 * level around a board action that RandomBoard or Editor(false) supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each scene as the game's scenes hold it: the objects, the components in an order that runs
/// their Awake as the game needs, the field values the scripts read and the buttons' handlers. Art and
/// sound are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are layer numbers. Round puts obstacles and walls on Obstacle and ice on IceLayer, and
    /// gives the controllers the masks 1 &lt;&lt; 8 = 256 and 1 &lt;&lt; 9 = 512.
    /// </summary>
    public const int Obstacle = 8, IceLayer = 9;
    /// <summary>Touch buttons by name: what pressing and releasing them calls.</summary>
    public static readonly Dictionary<string, UnityAction[]> Touch = new Dictionary<string, UnityAction[]>();
    /// <summary>
    /// Holds the current scene's click prefab, set by Managers and handed to every ClickButton by
    /// Button, so a scene's buttons must be built after its Managers call.
    /// </summary>
    static GameObject click;
    /// <summary>
    /// Holds the current scene's TextLibrary, which the Options language arrows tell to SetLanguage
    /// after changing page.
    /// </summary>
    static TextLibrary texts;

    public static void Register()
    {
        Host.AddScene(0, "Menu", Menu);
        Host.AddScene(1, "TankUpgrade", TankUpgrade);
        Host.AddScene(2, "Powerups", Powerups);
        Host.AddScene(3, "Options", Options);
        // Indexes 4 and 8 both build a round on a random board. Each lambda runs anew on every
        // load, so each load gets fresh objects.
        Host.AddScene(4, "RandomLevel", () => Round(RandomBoard()));
        Host.AddScene(5, "ClassicLevels", () => LevelList(true));
        Host.AddScene(6, "NewLevels", () => LevelList(false));
        Host.AddScene(7, "CustomLevels", CustomLevels);
        Host.AddScene(8, "Level", () => Round(RandomBoard()));
        // Editor(true) runs only once, here; the builder it returns then runs on every load of
        // scene 9.
        Host.AddScene(9, "LevelEditor", Editor(true));
        Host.AddScene(10, "CustomLevel", () => Round(Editor(false)));
        Host.AddScene(11, "Preview", Preview);
    }

    // ---------------------------------------------------------------- building blocks

    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    static GameObject Prefab(string name, string tag = "Untagged", int layer = 0)
    {
        GameObject go = Host.Prefab(name);
        go.tag = tag;
        go.layer = layer;
        go.AddComponent<SpriteRenderer>();
        return go;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button with the click sound, then the handlers a scene gives it.</summary>
    static Button Button(string name, Transform parent, params UnityAction[] handlers)
    {
        // ClickButton is added and PlaySound hooked before the scene's handlers. The sound is
        // therefore the first listener and runs before any handler that changes scene.
        GameObject go = Obj(name, parent);
        var sound = go.AddComponent<ClickButton>();
        sound.Click = click;
        Button button = go.AddComponent<Button>();
        button.onClick.AddListener(sound.PlaySound);
        foreach (UnityAction handler in handlers) button.onClick.AddListener(handler);
        return button;
    }

    /// <summary>A Text object for each public Text field of the script, named after the field.</summary>
    static void Labels(Component script, Transform parent)
    {
        foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.FieldType == typeof(Text)))
            f.SetValue(script, Label(f.Name, parent));
    }

    /// <summary>A button for each public Button field of the script, named after the field, with its handler.</summary>
    static void Buttons(Component script, Transform parent, params UnityAction[] handlers)
    {
        // Handlers pair with the Button fields by position, in the order GetFields returns the
        // fields. Fewer handlers than fields throws IndexOutOfRangeException at handlers[i]; extra
        // handlers are ignored.
        FieldInfo[] fields = script.GetType().GetFields().Where(f => f.FieldType == typeof(Button)).ToArray();
        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(script, Button(fields[i].Name, parent, handlers[i]));
    }

    static T Collider<T>(GameObject go, bool trigger, float size) where T : Collider2D
    {
        T c = go.AddComponent<T>();
        c.isTrigger = trigger;
        // size is a circle's radius or a square box's side: Collider<BoxCollider2D>(ice, false, 2)
        // gives a solid 2×2 box, one terrain cell.
        if (c is CircleCollider2D circle) circle.radius = size;
        if (c is BoxCollider2D box) box.size = new Vector2(size, size);
        return c;
    }

    /// <summary>Every scene's managers (PlayerPrefsCheck, TextLibrary, GameManager first), the click sound and Functions.</summary>
    static Functions Managers()
    {
        // Emptied first so that touch names from an earlier round don't outlive it; only Round
        // adds new ones.
        Touch.Clear();
        GameObject managers = Obj("Managers");
        managers.AddComponent<PlayerPrefsCheck>();
        texts = managers.AddComponent<TextLibrary>();
        texts.ENFont = new Font();
        texts.UA_RUFont = new Font();
        managers.AddComponent<GameManager>();
        click = Prefab("Click");
        click.AddComponent<AudioSource>();
        click.AddComponent<PlayOnDestroy>();
        return Obj("Functions").AddComponent<Functions>();
    }

    static void CoinLine()
    {
        Obj("CoinLine").AddComponent<CoinsText>().Coins = Label("Coins", null);
    }

    // ---------------------------------------------------------------- menus

    static void Menu()
    {
        Functions f = Managers();
        Obj("Reset").AddComponent<ResetAudioAndGameSpeed>();
        GameObject music = Obj("Music");
        music.AddComponent<UI_MusicPlay>().MisicSound = music.AddComponent<AudioSource>();
        GameObject camera = Obj("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraAutoScale>();
        Obj("Stars").AddComponent<Completed.BoardManager>().floorTiles = new[] { Prefab("Sky"), Prefab("Star"), Prefab("BigStar") };
        CoinLine();
        Button("UpgradeTank", null, f.LoadTankUpgrade);
        Button("BuyPowerup", null, f.LoadPowerups);
        Button("Options", null, f.LoadOptions);
        Button("RandomLevel", null, f.LoadRandomLevel);
        Button("ClassicLevels", null, f.LoadClassicLevels);
        Button("NewLevels", null, f.LoadNewLevels);
        Button("CustomLevels", null, f.LoadCustomLevels);
        var ads = Obj("Ads").AddComponent<AdsCoins>();
        // AdsCoins gets the FreeCoins button's object as isReadiTest, and the button calls its
        // adsShow.
        ads.isReadiTest = Button("FreeCoins", null, ads.adsShow).gameObject;
    }

    static void TankUpgrade()
    {
        Functions f = Managers();
        CoinLine();
        var shop = Obj("Shop").AddComponent<BuyButtonFuctions>();
        Button("BuyMoveSpeed", null, shop.BuyMoveSpeedButton);
        Button("BuyLifes", null, shop.BuyLifeOnStartButton);
        Button("BuyPowerupChance", null, shop.BuyPowerupChanceButton);
        Button("BuyStars", null, shop.BuyStarsButton);
        Button("Back", null, f.LoadMenu);
    }

    static void Powerups()
    {
        Functions f = Managers();
        GameObject go = Obj("Shop");
        // BuyButtonFuctions and Ui_BuyPowerup share the Shop object. Labels gives Ui_BuyPowerup
        // its Text objects, and Buttons hands its Button fields the five buy handlers in the order
        // listed.
        var buy = go.AddComponent<BuyButtonFuctions>();
        var shop = go.AddComponent<Ui_BuyPowerup>();
        Labels(shop, null);
        Buttons(shop, null, buy.BuyKaskaButton, buy.BuyTimerButton, buy.BuyLopataButton, buy.BuyBombaButton, buy.BuyLifePowerUpButton);
        Button("Back", null, f.LoadMenu);
    }

    static void Options()
    {
        Functions f = Managers();
        // LanguagePicker starts inactive; UI_ActivLanguage gets it as ActivLang and gets
        // OptionsMenu as Menu.
        GameObject menu = Obj("OptionsMenu"), picker = Obj("LanguagePicker");
        picker.SetActive(false);
        var audio = Obj("Audio").AddComponent<UI_AudioOptions>();
        // The sliders sit under OptionsMenu, so the slide command finds them only while that
        // object is active.
        audio.SoundEffectsSlider = Obj("SoundEffects", menu.transform).AddComponent<Slider>();
        audio.MusicSlider = Obj("Music", menu.transform).AddComponent<Slider>();
        audio.musicSource = audio.gameObject.AddComponent<AudioSource>();
        audio.EffectsSource = audio.gameObject.AddComponent<AudioSource>();
        var language = Obj("Language").AddComponent<Ui_LanguageSwitch>();
        // Both pairs of language arrows, on the menu and on the picker, share these actions. Each
        // changes the page, then has the scene's TextLibrary SetLanguage.
        UnityAction next = () => { language.NextLevelPage(); texts.SetLanguage(); };
        UnityAction prev = () => { language.PrevLevelPage(); texts.SetLanguage(); };
        language.Next = Button("LanguageNext", menu.transform, next);
        language.Prev = Button("LanguagePrev", menu.transform, prev);
        Button("Back", menu.transform, f.LoadMenu);
        var first = Obj("FirstStart").AddComponent<UI_ActivLanguage>();
        first.ActivLang = picker;
        first.Menu = menu;
        Button("PickerNext", picker.transform, next);
        Button("PickerPrev", picker.transform, prev);
        Button("FirstLoad", picker.transform, first.FirstLoadButton);
    }

    static void LevelList(bool classic)
    {
        Functions f = Managers();
        // classic picks both the list component, ClassicLevels or Levels, and the unlocker's
        // ClassicLevels flag.
        if (classic) Obj("List").AddComponent<ClassicLevels>();
        else Obj("List").AddComponent<Levels>();
        var unlocker = Obj("Unlocker").AddComponent<Ui_LevelUnlocker>();
        unlocker.ClassicLevels = classic;
        unlocker.UnlockNextLevel = Button("UnlockNextLevel", null, unlocker.UnlockLevel);
        unlocker.UnlockNextLevelText = Label("UnlockNextLevelText", null);
        unlocker.CoinsText = Label("CoinsText", null);
        // Builds fifteen buttons, Level1 to Level15, each with a Text of its number and its own
        // Ui_LevelLoader on the same object. LoadLevel is added after Button returns, so it runs
        // after the click sound.
        unlocker.Levels = Enumerable.Range(1, 15).Select(i =>
        {
            Button level = Button("Level" + i, null);
            level.gameObject.AddComponent<Text>().text = i.ToString();
            level.onClick.AddListener(level.gameObject.AddComponent<Ui_LevelLoader>().LoadLevel);
            return level;
        }).ToArray();
        Button("Back", null, f.LoadMenu);
    }

    static void CustomLevels()
    {
        Functions f = Managers();
        var toEditor = Obj("ToEditor").AddComponent<Functions>();
        // INT values 9 and 10 are the build indexes that Register gives LevelEditor and
        // CustomLevel. Every slot's Edit and Play buttons share these two objects' LoadLevelsINT.
        toEditor.INT = 9;
        var toRound = Obj("ToCustomLevel").AddComponent<Functions>();
        toRound.INT = 10;
        var list = Obj("Slots").AddComponent<UI_СheckLevelColor>();
        // Builds five slots, each a Text with Play and Edit buttons under it. Both buttons call
        // LevelsEditLoad with the slot number before LoadLevelsINT, and i is the lambda's own
        // parameter, so each button keeps its own slot.
        list.levels = Enumerable.Range(1, 5).Select(i =>
        {
            Text slot = Label("Slot" + i, null, "slot " + i);
            Button("Play" + i, slot.transform, () => list.LevelsEditLoad(i), toRound.LoadLevelsINT);
            Button("Edit" + i, slot.transform, () => list.LevelsEditLoad(i), toEditor.LoadLevelsINT);
            return slot.gameObject;
        }).ToArray();
        // NewLevel passes slot 0 to LevelsEditLoad, then opens the editor.
        Button("NewLevel", null, () => list.LevelsEditLoad(0), toEditor.LoadLevelsINT);
        Button("Back", null, f.LoadMenu);
    }

    // ---------------------------------------------------------------- boards

    /// <summary>The 14 terrain tiles, in the codes that CreateLevelBoard's buttons number them.</summary>
    static GameObject[] Terrain()
    {
        // Offsets are x, y pairs inside a 2×2 cell: all puts pieces in its four quarters, top only
        // at (-0.5, 0.5) and (0.5, 0.5), and bottom, left and right work the same way. The
        // returned order is 0 Clear, 1 Bush, 2 Ice, 3 Water, 4–8 brick and 9–13 metal, each group
        // in the order full, top, bottom, left, right.
        float[] all = { -.5f, .5f, .5f, .5f, -.5f, -.5f, .5f, -.5f }, top = { -.5f, .5f, .5f, .5f }, bottom = { -.5f, -.5f, .5f, -.5f },
            left = { -.5f, .5f, -.5f, -.5f }, right = { .5f, .5f, .5f, -.5f };
        // Ice and Water get a solid 2×2 box, Ice on IceLayer and Water on Obstacle; Clear and Bush
        // get no collider.
        GameObject ice = Prefab("Ice", "Untagged", IceLayer), water = Prefab("Water", "Untagged", Obstacle);
        Collider<BoxCollider2D>(ice, false, 2);
        Collider<BoxCollider2D>(water, false, 2);
        return new[] { Prefab("Clear"), Prefab("Bush"), ice, water,
            Tile("BigBrick", "brick", all), Tile("BigBrick01", "brick", top), Tile("BigBrick02", "brick", bottom), Tile("BigBrick03", "brick", left), Tile("BigBrick04", "brick", right),
            Tile("BigMetal", "metal", all), Tile("BigMetal01", "metal", top), Tile("BigMetal02", "metal", bottom), Tile("BigMetal03", "metal", left), Tile("BigMetal04", "metal", right) };
    }

    /// <summary>A 2×2 cell holding a group of 1×1 bricks or metal blocks at the given offsets.</summary>
    static GameObject Tile(string name, string tag, params float[] offsets)
    {
        GameObject tile = Host.Prefab(name);
        // Each piece is a child of the tile, named and tagged brick or metal, on Obstacle with a
        // 1×1 box. Offsets must come in pairs.
        for (int i = 0; i < offsets.Length; i += 2)
        {
            GameObject piece = Obj(tag, tile.transform, offsets[i], offsets[i + 1]);
            piece.tag = tag;
            piece.layer = Obstacle;
            piece.AddComponent<SpriteRenderer>();
            Collider<BoxCollider2D>(piece, false, 1);
        }
        return tile;
    }

    static Action RandomBoard()
    {
        return () =>
        {
            GameObject[] t = Terrain();
            // Terrain runs again on each load. Clear fills four of the twelve entries, and Bush,
            // Ice, Water, the full, top and bottom brick and the full and top metal fill one each;
            // the left and right variants and the other metal cells are left out.
            Obj("BoardManager").AddComponent<Completed.BoardManager>().floorTiles = new[] { t[0], t[0], t[0], t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[9], t[10] };
        };
    }

    /// <summary>CreateLevelBoard: the editor's own scene (9), or the board of the custom level round (10).</summary>
    static Action Editor(bool editing)
    {
        Action board = () =>
        {
            var editor = Obj("Editor").AddComponent<CreateLevelBoard>();
            editor.prefabsFloat = Terrain();
            editor.cursor = Prefab("Cursor");
            editor.NoprefabsFloat = Prefab("No");
            if (!editing) return;
            foreach (GameObject tile in editor.prefabsFloat)
            {
                // Each tile gets a button of its own name. The button calls, by reflection and
                // with no arguments, the public CreateLevelBoard method of the same name.
                MethodInfo m = typeof(CreateLevelBoard).GetMethod(tile.name);
                Button(tile.name, null, () => m.Invoke(editor, null));
            }
            Button("Up", null, editor.Up);
            Button("Down", null, editor.Down);
            Button("Left", null, editor.Left);
            Button("Right", null, editor.Right);
            Button("Save", null, editor.SaveLevel);
            Button("Load", null, editor.LoadLvlregime);
            GameObject panel = Obj("SlotPanel");
            var slots = panel.AddComponent<UI_SaveLevelManager>();
            // Makes five slot buttons, each showing its number and calling LevelSlot with its own
            // slot.
            slots.levels = Enumerable.Range(1, 5).Select(i =>
            {
                Button slot = Button("Slot" + i, panel.transform, () => slots.LevelSlot(i));
                slot.gameObject.AddComponent<Text>().text = "slot " + i;
                return slot.gameObject;
            }).ToArray();
            panel.AddComponent<UI_Regime_text>().regime = Label("Regime", panel.transform);
        };
        // The round's board is only the CreateLevelBoard and its prefabs, with no buttons; Round
        // calls Managers itself.
        if (!editing) return board;
        // Managers runs first, because the board's buttons read the click prefab it sets.
        return () => { Functions f = Managers(); board(); Button("Back", null, f.LoadCustomLevels); };
    }

    // ---------------------------------------------------------------- the round

    static void Round(Action board)
    {
        Functions f = Managers();
        GameObject sounds = Obj("Sounds");
        var handler = sounds.AddComponent<SoundHandler>();
        // Every instance AudioSource field of SoundHandler gets its own source on the Sounds
        // object.
        foreach (FieldInfo field in typeof(SoundHandler).GetFields().Where(x => !x.IsStatic && x.FieldType == typeof(AudioSource)))
            field.SetValue(handler, sounds.AddComponent<AudioSource>());
        Obj("Waves").AddComponent<WaveController>();
        board();

        // Each wall takes four values, x, y, width and height: left at (-15, 0) 4×30, right at
        // (19, 0) 4×30, bottom at (2, -15) 38×4, top at (2, 15) 38×4. Their inner faces enclose x
        // from -13 to 17 and y from -13 to 13.
        float[] border = { -15, 0, 4, 30, 19, 0, 4, 30, 2, -15, 38, 4, 2, 15, 38, 4 };
        for (int i = 0; i < border.Length; i += 4)
        {
            GameObject wall = Obj("Border", null, border[i], border[i + 1]);
            wall.tag = "border";
            wall.layer = Obstacle;
            wall.AddComponent<BoxCollider2D>().size = new Vector2(border[i + 2], border[i + 3]);
        }

        // The live eagle and the dead one share (0, -12), and the dead one's renderer starts
        // disabled. The live eagle is tagged Finish and is a solid 2×2 box on Obstacle.
        GameObject eagle = Obj("Eagle", null, 0, -12), deadEagle = Obj("DeadEagle", null, 0, -12);
        eagle.tag = "Finish";
        eagle.layer = Obstacle;
        eagle.AddComponent<SpriteRenderer>();
        Collider<BoxCollider2D>(eagle, false, 2);
        deadEagle.AddComponent<SpriteRenderer>().enabled = false;

        GameObject splash = Prefab("Splash"), bigSplash = Prefab("BigSplash");
        splash.AddComponent<DestroyObjectOverTime>().timeToDestroy = 0.2f;
        bigSplash.AddComponent<DestroyObjectOverTime>().timeToDestroy = 0.5f;

        GameObject shell = Shell("PlayerShell", "PlayerBullet");
        var playerShell = shell.AddComponent<ProjectilePlayer>();
        playerShell.speed = 8;
        playerShell.splash = splash;

        GameObject player = Tank("Player", "Player");
        var pc = player.AddComponent<PlayerController>();
        pc.invincibilityTime = 3;
        // The masks 512 and 256 select the ice and obstacle layers.
        pc.whatIsIce = 1 << IceLayer;
        pc.whatIsObsticle = 1 << Obstacle;
        pc.sensor = Obj("Sensor", player.transform, 0, 1.1f);
        pc.bullet = shell;
        pc.forceField = Obj("ForceField", player.transform);
        pc.forceField.SetActive(false);

        GameObject enemy = Tank("Enemy", "Enemy");
        var ec = enemy.AddComponent<EnemyController>();
        ec.paralyseTime = 5;
        ec.turnChance = 20;
        ec.whatIsObsticle = 1 << Obstacle;
        ec.sensor = Obj("Sensor", enemy.transform, 0, 1.1f);
        ec.splash = bigSplash;
        ec.bulletFast = EnemyShell("EnemyShellFast", 10, splash, bigSplash);
        ec.bulletSlow = EnemyShell("EnemyShellSlow", 6, splash, bigSplash);
        // The booster is a child trigger box, 1 wide and 10 long, centred at local y 6, so it
        // spans local y 1 to 11.
        GameObject booster = Obj("Booster", enemy.transform, 0, 6);
        booster.AddComponent<BoxCollider2D>().size = new Vector2(1, 10);
        booster.GetComponent<BoxCollider2D>().isTrigger = true;
        booster.AddComponent<Booster>();

        GameObject spawner = Prefab("EnemySpawner");
        var es = spawner.AddComponent<EnemySpawner>();
        es.enemy = enemy;
        es.typeOne = 40;
        es.typeTwo = 30;
        es.typeThree = 20;
        es.typeFour = 10;
        es.timeToSpawn = 1;

        string[] pickups = { "Helmet", "Clock", "Shovel", "Star", "Grenade", "Tank", "Gun" };
        // Each pickup's index in the list becomes its Powerup.type: Helmet 0, Clock 1, Shovel 2,
        // Star 3, Grenade 4, Tank 5, Gun 6.
        GameObject[] powerups = pickups.Select((name, type) =>
        {
            GameObject p = Prefab(name);
            Collider<CircleCollider2D>(p, true, 0.9f);
            var powerup = p.AddComponent<Powerup>();
            powerup.type = type;
            powerup.glimpseStep = 0.2f;
            return p;
        }).ToArray();

        // WallBrick is a template with no components of its own and a 1×1 brick as its child,
        // while WallMetal is itself the solid metal block.
        GameObject wallBrick = Host.Prefab("WallBrick");
        GameObject brick = Obj("brick", wallBrick.transform);
        brick.tag = "brick";
        brick.layer = Obstacle;
        Collider<BoxCollider2D>(brick, false, 1);
        GameObject wallMetal = Prefab("WallMetal", "metal", Obstacle);
        Collider<BoxCollider2D>(wallMetal, false, 1);

        GameObject screen = Obj("GameOver");
        screen.SetActive(false);
        var gameOver = screen.AddComponent<GameOverScreen>();
        gameOver.ScoreText = Label("Score", screen.transform);

        var lm = Obj("LevelManager").AddComponent<LevelManager>();
        // Sets eight wall spots around the eagle at (0, -12). They run from (-1.5, -12.5) up to y
        // = -10.5, across to x = 1.5 and back down to (1.5, -12.5).
        float[] walls = { -1.5f, -12.5f, -1.5f, -11.5f, -1.5f, -10.5f, -.5f, -10.5f, .5f, -10.5f, 1.5f, -10.5f, 1.5f, -11.5f, 1.5f, -12.5f };
        lm.wallPosition = Enumerable.Range(0, 8).Select(i => Obj("WallPosition", null, walls[i * 2], walls[i * 2 + 1]).transform).ToArray();
        lm.playerResp = Obj("PlayerResp", null, -4, -12).transform;
        lm.enemyResps = new[] { Obj("EnemyResp", null, -12, 12).transform, Obj("EnemyResp", null, 2, 12).transform, Obj("EnemyResp", null, 16, 12).transform };
        lm.brick = wallBrick;
        lm.metal = wallMetal;
        lm.player = player;
        lm.enemy = spawner;
        lm.eagle = eagle;
        lm.deadEagle = deadEagle;
        lm.splash = bigSplash;
        lm.gameoverScreen = screen;
        lm.powerups = powerups;
        lm.enemyShotChance = 20;
        lm.enemyMoveSpeed = 1;
        lm.step = 0.5f;
        lm.spawnDelay = 2;
        lm.gameoverTime = 1;
        lm.defTime = 10;
        // The game-over buttons sit under the inactive GameOver object, so they can be clicked
        // only once it is shown.
        Button("Restart", screen.transform, lm.RestartLevel);
        Button("GameOverMenu", screen.transform, f.LoadMenu);
        lm.gameoverButonAds = Button("BonusLife", screen.transform, lm.adsShow).gameObject;

        GameObject hud = Obj("UI_Game"), control = Obj("UI_Control");
        var ui = hud.AddComponent<UiController>();
        Labels(ui, hud.transform);
        ui.Background = Obj("WaveBanner", hud.transform);
        var use = hud.AddComponent<ChekActivePowerupButton>();
        Labels(use, hud.transform);
        // UsePowerup gets the types 0, 1, 2, 4 and 5 from the pickups list; types 3 and 6 get no
        // button.
        Buttons(use, hud.transform, () => use.UsePowerup(0), () => use.UsePowerup(1), () => use.UsePowerup(2), () => use.UsePowerup(4), () => use.UsePowerup(5));

        var input = control.AddComponent<UI_Input>();
        // Each touch name maps to UI_Input's press and release actions, which Game's press and
        // release commands call.
        Touch["TouchUp"] = new UnityAction[] { input.MoveUp_, input.MoveUp_Zero };
        Touch["TouchDown"] = new UnityAction[] { input.MoveDown_, input.MoveDown_Zero };
        Touch["TouchLeft"] = new UnityAction[] { input.MoveLeft_, input.MoveLeft_Zero };
        Touch["TouchRight"] = new UnityAction[] { input.MoveRight_, input.MoveRight_Zero };
        Touch["TouchFire"] = new UnityAction[] { input.Fire_, input.Fire_Zero };
        // Adds an Image object per touch name under UI_Control, so the press command finds a name
        // only while that panel is active.
        foreach (string name in Touch.Keys) Obj(name, control.transform).AddComponent<Image>();

        GameObject pause = Obj("Pause");
        pause.AddComponent<Toggle>();
        var toggle = pause.AddComponent<PauseToggle>();
        toggle.UI_Control = control;
        toggle.UI_Game = hud;
    }

    static GameObject Tank(string name, string tag)
    {
        GameObject tank = Prefab(name, tag);
        tank.AddComponent<Animator>();
        tank.AddComponent<Rigidbody2D>();
        Collider<CircleCollider2D>(tank, false, 0.9f);
        return tank;
    }

    static GameObject Shell(string name, string tag)
    {
        GameObject shell = Prefab(name, tag);
        shell.AddComponent<Rigidbody2D>();
        // Shells are trigger circles of radius 0.2, while tanks are solid circles of radius 0.9.
        Collider<CircleCollider2D>(shell, true, 0.2f);
        return shell;
    }

    static GameObject EnemyShell(string name, float speed, GameObject splash, GameObject bigSplash)
    {
        GameObject shell = Shell(name, "EnemyBullet");
        var projectile = shell.AddComponent<ProjectileEnemy>();
        projectile.speed = speed;
        projectile.splash = splash;
        projectile.splashTwo = bigSplash;
        return shell;
    }

    // ---------------------------------------------------------------- the native plug-in's preview

    static void Preview()
    {
        Functions f = Managers();
        var multimedia = Obj("Multimedia").AddComponent<MultimediaSceneController>();
        multimedia.SampleImage = Obj("SampleImage").AddComponent<Image>();
        multimedia.SampleTexture = new Texture2D(256, 256);
        Button("PickImage", null, multimedia.PickImage);
        Button("SaveScreenshot", null, multimedia.SaveScreenshot);
        WP8NativePreviewBackButton.Create();
        // Each pop-up button creates its dialog and logs whatever result it passes to OnComplete;
        // Show lists open pop-ups with their title and message.
        Button("Dialog", null, () => WP8Dialog.Create("Dialog", "Do you like the game?").OnComplete = r => Debug.Log("Dialog: " + r));
        Button("Message", null, () => WP8Message.Create("Message", "Thank you").OnComplete = r => Debug.Log("Message: " + r));
        Button("RateUs", null, () => WP8RateUsPopUp.Create("Rate us", "Rate the game?").OnComplete = r => Debug.Log("RateUs: " + r));
        Button("Menu", null, f.LoadMenu);
    }
}

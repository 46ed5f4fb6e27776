// The three scenes that Unity would load from files, built in code: the objects, their components
// and the public fields that the scene wires. Art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Register binds the scene indices to the builder methods. Each builder clears panels and creates
/// the objects of its scene, then wires components to one another through their public fields.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Panel and Logo add to this list, and each scene builder clears it first, so it only ever
    /// holds the panels of the loaded scene.
    /// </summary>
    public static readonly List<GameObject> panels = new List<GameObject>();
    /// <summary>
    /// The shop prices characters at 300 per ID and items at 50 per ID. Character 0 therefore costs
    /// 0 and Runner 5 costs 1500, while items cost 100, 150, 250 and 350. The same itemIDs array is
    /// also handed to playerdata.
    /// </summary>
    public static readonly int[] characterIDs = { 0, 2, 3, 5 };
    public static readonly int[] itemIDs = { 2, 3, 5, 7 };

    /// <summary>
    /// Program loads index 0 first, so the session opens on the Logo scene.
    /// </summary>
    public static void Register()
    {
        Engine.Register(0, Logo);
        Engine.Register(1, Menu);
        Engine.Register(2, Game);
    }

    /// <summary>Shown on screen: active, and not scaled away by a tween.</summary>
    public static bool Visible(GameObject g)
    {
        // The walk goes up through every parent, so a child of a panel whose tween has scaled it
        // to zero on x counts as hidden even while it is still active. Only the x scale is
        // checked.
        for (Transform t = g.transform; t != null; t = t.parent)
            if (t.localScale.x == 0) return false;
        return g.activeInHierarchy;
    }

    /// <summary>
    /// The position is set after parenting, so x, y and z are local to the parent. Activation is
    /// applied last.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = new Vector3(x, y, z);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// The result is the new component, not its object; callers reach the object through
    /// gameObject.
    /// </summary>
    static T New<T>(string name, GameObject parent = null, bool active = true) where T : Component, new() => Obj(name, parent, active).AddComponent<T>();

    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel l = New<UILabel>(name, parent);
        l.text = text;
        return l;
    }

    /// <summary>
    /// Playing the tween forward opens a normal panel from zero to full scale. For a panel that is
    /// shown first, it closes the panel instead, going from one to zero. The tween starts disabled,
    /// so the panel keeps its scale until something plays it.
    /// </summary>
    static GameObject Panel(string name, GameObject parent, bool active, bool shownFirst = false)
    {
        GameObject g = Obj(name, parent, active);
        TweenScale ts = Tween<TweenScale>(g, 0.3f);
        ts.from = shownFirst ? Vector3.one : Vector3.zero;
        ts.to = shownFirst ? Vector3.zero : Vector3.one;
        panels.Add(g);
        return g;
    }

    /// <summary>
    /// Each tween built here starts disabled. The receiver and method name are where the tween
    /// reports when it finishes, and both stay null when they are not given.
    /// </summary>
    static T Tween<T>(GameObject g, float duration, MonoBehaviour receiver = null, string call = null) where T : UITweener, new()
    {
        T t = g.AddComponent<T>();
        t.duration = duration;
        t.enabled = false;
        t.eventReceiver = receiver;
        t.callWhenFinished = call;
        return t;
    }

    /// <summary>
    /// Host's Button.OnClick calls onClick without a null check, so every button built here is
    /// given a handler.
    /// </summary>
    static GameObject Button(string name, GameObject parent, Action click)
    {
        GameObject g = Obj(name, parent);
        g.AddComponent<Button>().onClick = click;
        return g;
    }

    /// <summary>
    /// Each call makes a separate blank clip, so no two components share one.
    /// </summary>
    static AudioClip Clip() => new AudioClip { name = "blank" };

    /// <summary>
    /// The tag goes on the object that carries the collider, and the collider's depth is always 1.
    /// </summary>
    static BoxCollider Box(GameObject g, float x, float y, string tag)
    {
        g.tag = tag;
        BoxCollider b = g.AddComponent<BoxCollider>();
        b.size = new Vector3(x, y, 1);
        return b;
    }

    /// <summary>
    /// The logo's two-second scale tween is enabled at once and calls gotonextStage on the logo
    /// component when it ends. This is why Program runs 2.5 s before it looks at the menu.
    /// </summary>
    static void Logo()
    {
        panels.Clear();
        GameObject g = Obj("logo");
        logo l = g.AddComponent<logo>();
        TweenScale ts = Tween<TweenScale>(g, 2, l, "gotonextStage");
        ts.enabled = true;
        panels.Add(g);
    }

    static void Menu()
    {
        panels.Clear();
        Obj("Main Camera").AddComponent<Camera>().tag = "MainCamera";
        GameObject root = Obj("UI Root");
        // Both reminder panels start hidden, and each has its own text label.
        reminderCtrl rem = New<reminderCtrl>("reminders", root);
        rem.reminder = Panel("reminder", rem.gameObject, false);
        rem.reminderText = Label("reminderText", rem.reminder);
        rem.okReminder = Panel("okReminder", rem.gameObject, false);
        rem.okText = Label("okText", rem.okReminder);
        GameObject unlockFX = Obj("unlockFX");
        unlockFX.AddComponent<destoryByTime>().dtTime = 0.7f;
        // The 0.7 s destroy timer is set on the template object before Engine.Prefab is given it,
        // so UIFXspawn receives the template with its timer already in place.
        New<UIFXspawn>("uifx", root).unlockFX = Engine.Prefab(unlockFX);

        GameObject data = Obj("playerdata");
        data.AddComponent<playerdata>().itemIDs = itemIDs;
        GameObject names = Obj("namelist");
        // File.ReadAllText throws if namelist.txt is missing from the application folder, so the
        // menu cannot be built without that file.
        names.AddComponent<NameList>().listTxt = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "namelist.txt")));

        GameObject m = Obj("menu", root);
        m.AddComponent<AudioSource>().clip = Clip();
        welcomeCtrl menu = m.AddComponent<welcomeCtrl>();
        menu.playerdata = Engine.Prefab(data);
        menu.namelist = Engine.Prefab(names);
        playerSelectCtrl select = m.AddComponent<playerSelectCtrl>();
        shopalarm alarm = m.AddComponent<shopalarm>();
        m.AddComponent<cheak4shop>().one = alarm;
        achieveCtrl achieve = m.AddComponent<achieveCtrl>();

        // The name prompt is the only panel that starts active and opened at the root. Program
        // types into its nameInput label before it taps nameOK.
        menu.IDlabel = Panel("namePrompt", root, true);
        menu.inputid = Label("nameInput", menu.IDlabel);
        Button("nameOK", menu.IDlabel, menu.nameOK);

        menu.PreStart = Panel("start", root, true);
        menu.nameid = Label("nameid", menu.PreStart);
        menu.coin = Obj("coin", menu.PreStart);
        menu.nideqian = Label("coins", menu.coin, "0");
        // The main buttons' panel is built with shownFirst set, so playing its tween forward
        // shrinks it away, for example when another panel takes its place.
        menu.back = Panel("main", menu.PreStart, true, true);
        // The adventure button calls adventureSelect and then AdvWithoutEndlesslock, in that
        // order. The endless button shares the first call but ends with ShengcunUnlock. AdvAlarm
        // is created as a child of the adventure button.
        menu.AdvAlarm = Obj("adventureAlarm", Button("adventure", menu.back, () => { menu.adventureSelect(); menu.AdvWithoutEndlesslock(); }));
        Button("endless", menu.back, () => { menu.adventureSelect(); menu.ShengcunUnlock(); });
        Button("battleMode", menu.back, menu.battleSelect);
        // The shop alarm starts inactive as a child of the shop button. Both shopalarm and
        // cheak4shop live on the menu object, and cheak4shop holds shopalarm in its one field.
        alarm.shopAlarm = Obj("shopAlarm", Button("shopButton", menu.back, menu.shopSelect), false);
        Button("achievementButton", menu.back, menu.achievementSelect);
        Button("creditsButton", menu.back, menu.devolpSelect);
        Button("reset", menu.back, menu.ResetData);
        GameObject share = Obj("share", menu.back);
        share.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
        // ShareSDK sits on the same object as ShareUI, and the click goes to ShareUI.Share.
        share.AddComponent<Button>().onClick = share.AddComponent<ShareUI>().Share;
        gift g = New<gift>("gift", menu.back);
        // Both gift buttons call giftClick. Only giftWait also carries a label and an audio
        // source.
        g.prompt = Button("giftReady", g.gameObject, g.giftClick);
        g.native = Button("giftWait", g.gameObject, g.giftClick);
        g.native.AddComponent<UILabel>();
        g.native.AddComponent<AudioSource>();

        GameObject play = menu.goplay = Obj("play", menu.PreStart);
        menu.kuang = Panel("levels", play, false);
        menu.battlekuang = Panel("battle", play, false);
        menu.playerkuang = Panel("characters", play, false);
        menu.kuang.AddComponent<guanqiaCtrl>();
        // There are four level heads, with num 0 to 3 and descriptions "Level 1" to "Level 4".
        // Each head's go button is made by Choose with LVtype equal to i, so go0 is the first
        // level that Program taps.
        for (int i = 0; i < 4; i++)
        {
            loadHeadUI head = New<loadHeadUI>("level" + i, menu.kuang);
            head.gameObject.AddComponent<UISprite>();
            head.num = i;
            head.close = "closed";
            head.open = "open";
            head.des = "Level " + (i + 1);
            head.guanqiadesLabel = Label("levelText" + i, head.gameObject);
            head.cant = Obj("cant" + i, head.gameObject);
            head.circle = Obj("circle" + i, head.gameObject);
            head.go = Choose("go" + i, head.gameObject, menu.kuang, i, menu);
        }
        // The battle panel serves as both the parent and the panel to leave, and its level of -1
        // sets it apart from the four adventure levels.
        Choose("battleGo", menu.battlekuang, menu.battlekuang, -1, menu);
        Button("backFromLevels", menu.kuang, () => menu.Back2Main(menu.kuang));
        Button("backFromBattle", menu.battlekuang, () => menu.Back2Main(menu.battlekuang));
        Button("backToLevels", menu.playerkuang, () => menu.Back2selectGQ(menu.playerkuang));
        // The array follows characterIDs, so characters[0] is character0. Each button starts the
        // game through LetgameStart with its own selectcharacterID.
        select.characters = characterIDs.Select(id =>
        {
            GameObject c = Obj("character" + id, menu.playerkuang);
            GameStart start = c.AddComponent<GameStart>();
            start.selectcharacterID = id;
            start.Click = Clip();
            c.AddComponent<Button>().onClick = start.LetgameStart;
            return start;
        }).ToArray();
        // Only the first character gets the four-sprite atlas (run0 to run3), a toggle that is
        // already on, and SequenceFrame.
        GameObject frames = select.characters[0].gameObject;
        UIAtlas atlas = New<UIAtlas>("atlas", root);
        atlas.spriteList = Enumerable.Range(0, 4).Select(i => new UISpriteData { name = "run" + i }).ToList();
        frames.AddComponent<UISprite>().atlas = atlas;
        frames.AddComponent<UIToggle>().value = true;
        frames.AddComponent<SequenceFrame>();

        menu.shopping = Panel("shop", menu.PreStart, false);
        deskuang shop = menu.shopping.AddComponent<deskuang>();
        shop.desname = Label("itemName", menu.shopping);
        shop.descontent = Label("itemText", menu.shopping);
        shop.unlock = Obj("owned", menu.shopping);
        shop.buy = Button("buy", menu.shopping, shop.buyOne);
        shop.howmuch = Label("price", shop.buy);
        shop.lockdown = Clip();
        shop.playershop = Obj("characterShop", menu.shopping);
        // The character tab is the one shown first, and the item tab starts inactive until
        // chooseItemshop is used.
        shop.itemshop = Obj("itemShop", menu.shopping, false);
        Button("characterTab", menu.shopping, shop.choosePlayershop);
        Button("itemTab", menu.shopping, shop.chooseItemshop);
        Button("backFromShop", menu.shopping, () => menu.Back2Main(menu.shopping));
        // The four character entries come first and the four items follow them. entries[0] is
        // therefore Runner 0 at price 0, and shop.first points to it.
        alarm.entries = characterIDs.Select(id => Entry(shop, shop.playershop, "Runner " + id, id, 300 * id, itemdes.commodityType.character))
            .Concat(itemIDs.Select(id => Entry(shop, shop.itemshop, "Item " + id, id, 50 * id, itemdes.commodityType.item))).ToArray();
        shop.first = alarm.entries[0];

        menu.achievement = Panel("achievements", menu.PreStart, false);
        // The locks array holds the locked children, not their achieve parents. Each achieve
        // object is created inside the argument, with ten in all.
        achieve.locks = Enumerable.Range(0, 10).Select(i => Obj("locked" + i, Obj("achieve" + i, menu.achievement))).ToArray();
        Button("backFromAchievements", menu.achievement, () => menu.Back2Main(menu.achievement));

        menu.develop = Panel("credits", menu.PreStart, false);
        developDes des = menu.develop.AddComponent<developDes>();
        des.CM = Obj("pictureCM", menu.develop);
        des.RG = Obj("pictureRG", menu.develop);
        des.descontent = Label("developerText", menu.develop);
        // Two developer entries are built, and only the first becomes des.monkey. isRG is set only
        // on the second.
        for (int i = 0; i < 2; i++)
        {
            develop d = New<develop>("developer" + i, menu.develop);
            d.isRG = i == 1;
            d.des = i == 0 ? "Code and design" : "Art and sound";
            if (i == 0) des.monkey = d;
        }
        Button("backFromCredits", menu.develop, () => menu.Back2Main(menu.develop));

        // The loading and searching panels hang from the UI root, not from the start panel, and
        // both begin hidden.
        menu.loading = Panel("loading", root, false);
        menu.netloading = Panel("searching", root, false);
        menu.netloading.AddComponent<netFindPlayer>();
    }

    /// <summary>
    /// The button's gochoosePlayer gets the panel it leaves, the shared character panel and the
    /// level number. Its click goes to choosePlayer.
    /// </summary>
    static GameObject Choose(string name, GameObject parent, GameObject panel, int level, welcomeCtrl menu)
    {
        GameObject go = Obj(name, parent);
        gochoosePlayer choose = go.AddComponent<gochoosePlayer>();
        choose.guanqia = panel;
        choose.playerchoose = menu.playerkuang;
        choose.LVtype = level;
        go.AddComponent<Button>().onClick = choose.choosePlayer;
        return go;
    }

    /// <summary>
    /// The type prefix keeps the names distinct where a character and an item share an ID, as with
    /// shopCharacter2 and shopItem2. The description reads the enum's name, for example "A
    /// character of the shop".
    /// </summary>
    static itemdes Entry(deskuang shop, GameObject tab, string name, int id, int price, itemdes.commodityType type)
    {
        GameObject g = Obj((type == itemdes.commodityType.character ? "shopCharacter" : "shopItem") + id, tab);
        itemdes e = g.AddComponent<itemdes>();
        e.desname = name;
        e.desself = "A " + type + " of the shop";
        e.ID = id;
        e.howmuch = price;
        e.ctype = type;
        e.unlock = Obj("unlocked", g);
        e.islock = Obj("locked", g);
        e.alarm = Obj("alarm", g, false);
        // The lambda captures this entry, so each button selects its own itemdes in the shop.
        g.AddComponent<Button>().onClick = () => shop.selectItem(e);
        return e;
    }

    static void Game()
    {
        panels.Clear();
        // The position is set before ShakeCamera is added, so the rest it returns to after a shake
        // is (0, 0, -20).
        GameObject cam = Obj("Main Camera", null, true, 0, 0, -20);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<ShakeCamera>();
        GameObject map = Obj("mapCamera");
        map.AddComponent<Camera>();
        UIViewport view = map.AddComponent<UIViewport>();
        view.topLeft = Obj("mapTopLeft", null, true, -2, 4).transform;
        view.bottomRight = Obj("mapBottomRight", null, true, 2, -4).transform;
        New<zihuan>("sun", null);

        GameObject music = Obj("music");
        AudioSource bgm = music.AddComponent<AudioSource>();
        music.AddComponent<wiatSounds>().FirstSound = Clip();
        New<shetou>("tongue").bgm = bgm;
        // The three segments sit 4.2 apart at y 1, -3.2 and -7.4. The loop links them in a ring:
        // segment0's last is segment2, segment1's last is segment0, and segment2's last is
        // segment1.
        oneST[] segments = Enumerable.Range(0, 3).Select(i => Obj("segment" + i, null, true, 0, 1 - 4.2f * i, -9.8f).AddComponent<oneST>()).ToArray();
        for (int i = 0; i < 3; i++) segments[i].last = segments[(i + 2) % 3].gameObject;
        New<playerList>("playerList");
        New<achieveCountManager>("achieveCount");
        New<SoundManager>("sound").use_item = Clip();

        GameObject ui = Obj("UI Root");
        Label("score", ui).gameObject.AddComponent<Score>();
        UICtrl ctrl = New<UICtrl>("ui", ui);
        // UICtrl.reborn is this controls group, so hiding it also hides the combo label, the item
        // button, the pause button and the coin counter. Program reads the item button's icon
        // through beg._me.
        ctrl.reborn = Obj("controls", ui);
        ctrl.COMBE = Label("combo", ctrl.reborn).gameObject;
        beg bag = New<beg>("itemButton", ctrl.reborn);
        bag.icon = bag.gameObject.AddComponent<UISprite>();
        New<stopGame>("pause", ctrl.reborn).pausePanel = Panel("paused", ui, false);
        coinUI coins = New<coinUI>("coinUI", ctrl.reborn);
        coins.coin = Label("runCoins", coins.gameObject);
        coins.ts = Tween<TweenScale>(coins.coin.gameObject, 0.2f);

        GameObject spawners = Obj("spawners");
        GameObject itemsOb = Obj("itemSpawn", spawners, true, 0, -6, -9.7f);
        // At y -16 the first obstacle after the tip reaches the runners' line almost a second after the
        // release, so neither the user's runner nor a rival meets one before the race starts.
        GameObject enemiesOb = Obj("enemySpawn", spawners, true, 0, -16, -9.7f);
        // The tip is an opened panel tagged "tishi" that holds both spawners. Its OK button calls
        // tishiOver and then click4disable, in that order. Program clicks it 0.1 s after the game
        // loads.
        GameObject tip = Panel("tip", ui, true);
        tip.tag = "tishi";
        clickthendisable tipCtrl = tip.AddComponent<clickthendisable>();
        tipCtrl.itemspawnOb = itemsOb;
        tipCtrl.enemyspawnOb = enemiesOb;
        Button("tipOK", tip, () => { tipCtrl.tishiOver(); tipCtrl.click4disable(); });

        // This spawn point stands on the runners' line at y 1, the same height as the lane tween
        // in Runner.
        GameObject spawn = Obj("spawn", null, true, 0, 1, -9.7f);
        AISpawn ais = spawn.AddComponent<AISpawn>();
        // Six runner prefabs are built, runner0 to runner5. The plain shadow template starts
        // active, while the player's shadow template starts inactive.
        ais.prefabs = Enumerable.Range(0, 6).Select(Runner).ToArray();
        GameObject tag = Obj("nameTag");
        tag.AddComponent<TextMesh>();
        ais.nameID = Engine.Prefab(tag);
        ais.shadow = Engine.Prefab(New<playerShadow>("shadow").gameObject);
        ais.playershadow = Engine.Prefab(New<playerShadow>("playerShadow", null, false).gameObject);

        ctrl.winPanel = Panel("win", ui, false);
        ctrl.battlePanel = Panel("results", ui, false);
        ShowBattleScore results = New<ShowBattleScore>("resultList", ctrl.battlePanel);
        results.gameObject.AddComponent<UIGrid>().enabled = false;
        battleScoreOne row = New<battleScoreOne>("resultRow");
        // Each label is stored through reflection under its field name. A name that is not a
        // public field of battleScoreOne makes GetField return null, and the SetValue call then
        // throws.
        foreach (string f in new[] { "Rank", "SCORE", "COMBE", "ID", "HURT" })
            typeof(battleScoreOne).GetField(f).SetValue(row, Label(f, row.gameObject));
        row.isyou = Obj("you", row.gameObject);
        results.oneScore = Engine.Prefab(row.gameObject);

        GameObject over = ctrl.gameoverPanel = Panel("gameOver", ui, false);
        overScore score = over.AddComponent<overScore>();
        score.gameover = over;
        score.good = Label("good", over);
        score.perfect = Label("perfect", over);
        score.score = Label("finalScore", over);
        score.coinget = Label("coinsGot", over);
        // The final coin count shares its label with the in-run coin counter.
        score.coinfinal = coins.coin;
        // Once gives a button its own clickthendisable whose two spawner fields point at this
        // inactive placeholder, not at the real spawners. Only the two ad buttons keep that
        // component, in dis.
        GameObject none = Obj("none", null, false);
        clickthendisable Once(GameObject button)
        {
            clickthendisable once = button.AddComponent<clickthendisable>();
            once.itemspawnOb = once.enemyspawnOb = none;
            return once;
        }
        GameObject pay = Obj("continuePay", over);
        Once(pay);
        playMoney money = pay.AddComponent<playMoney>();
        money.reborn = ais;
        money.rebornscore = score;
        money.warning = Label("warning", over);
        pay.AddComponent<Button>().onClick = money.PayMoney2Countine;
        GameObject ad = Obj("continueAd", over);
        playad ads = ad.AddComponent<playad>();
        ads.reborn = ais;
        ads.rebornscore = score;
        ads.dis = Once(ad);
        ad.AddComponent<Button>().onClick = ads.letPlayAD;
        GameObject adCN = Obj("continueAdAndroid", over);
        playadGUONEI adsCN = adCN.AddComponent<playadGUONEI>();
        adsCN.reborn = ais;
        adsCN.rebornscore = score;
        adsCN.dis = Once(adCN);
        adCN.AddComponent<Button>().onClick = adsCN.ShowAdGuoNei;
        // The pair holds the Android ad button's object name and the method name AdsPlayOver, and
        // the name is taken from the object so the two stay in step.
        AndroidJavaObject.videoWatched = (adCN.name, "AdsPlayOver");
        // The game-over and win panels each get a replay button and an exit button, named after
        // the panel, such as gameOverReplay and winExit. Each button has its own clip and a 0.2 s
        // tween.
        foreach (GameObject panel in new[] { over, ctrl.winPanel })
        {
            GameStart replay = New<GameStart>(panel.name + "Replay", panel);
            replay.Click = Clip();
            Tween<TweenScale>(replay.gameObject, 0.2f);
            replay.gameObject.AddComponent<Button>().onClick = replay.Replay;
            GameExit exit = New<GameExit>(panel.name + "Exit", panel);
            exit.Click = Clip();
            Tween<TweenScale>(exit.gameObject, 0.2f);
            exit.gameObject.AddComponent<Button>().onClick = exit.LetGameExit;
        }

        daojishi count = New<daojishi>("countdown", ui);
        count.daji = New<UISprite>("digit", count.gameObject);
        count.go = New<UISprite>("go", count.gameObject);
        // The countdown digit has a one-second scale tween, and the go sprite has none.
        count.DJS = Tween<TweenScale>(count.daji.gameObject, 1);

        spawn.AddComponent<playerSpawn>();

        EnemySpawnList lists = New<EnemySpawnList>("enemyLists");
        GameObject rock = Obstacle("rock", EnemyCtrl.posType.Simple, "Enemy", 0.6f);
        // A single obstacle is 0.6 wide and fits one lane. The 1.6-wide pair and mover span both
        // lanes at ±0.5, from -0.8 to 0.8. Only tall is tagged TallEnemy, which is what Program
        // answers with a swipe.
        GameObject pair = Obstacle("pair", EnemyCtrl.posType.Futatsu, "Enemy", 1.6f);
        GameObject tall = Obstacle("tall", EnemyCtrl.posType.Simple, "TallEnemy", 0.6f);
        GameObject ghost = Obstacle<GhostCtrl>("ghost", EnemyCtrl.posType.Simple, "Enemy", 0.6f);
        GameObject walker = Obstacle("walker", EnemyCtrl.posType.Futatsu, "Enemy", 0.6f);
        walker.AddComponent<A2B>().maxX = 0.7f;
        GameObject mover = Obstacle<EnemyMove>("mover", EnemyCtrl.posType.Futatsu, "Enemy", 1.6f);
        EnemyMove move = mover.GetComponent<EnemyMove>();
        move.LeftC = Obj("left", mover, true, -0.5f);
        move.RightC = Obj("right", mover, true, 0.5f);
        GameObject box = Obj("catbox");
        box.AddComponent<EnemyCtrl>().enemyType = EnemyCtrl.posType.Futatsu;
        catbox cat = box.AddComponent<catbox>();
        // The catbox has no collider of its own. Its two halves sit at -0.5 and 0.5, and each is a
        // 0.6 by 0.4 collider tagged Enemy with its own trigger.
        foreach (float side in new[] { -0.5f, 0.5f })
        {
            GameObject half = Obj(side < 0 ? "boxLeft" : "boxRight", box, true, side);
            Box(half, 0.6f, 0.4f, "Enemy");
            half.AddComponent<EnemyTrigger>();
            if (side < 0) cat.left = half; else cat.right = half;
        }
        // The saw's EnemyCtrl is disabled so that EnemySaw drives it from (-3, 0, -9.7). The blade
        // turns a full 360 degrees over a 40-second tween.
        GameObject saw = Obstacle("saw", EnemyCtrl.posType.Saw, "Enemy", 4);
        saw.GetComponent<EnemyCtrl>().enabled = false;
        EnemySaw sawCtrl = saw.AddComponent<EnemySaw>();
        sawCtrl.startPos = new Vector3(-3, 0, -9.7f);
        sawCtrl.saw = Tween<TweenRotation>(Obj("blade", saw), 40);
        sawCtrl.saw.to = new Vector3(0, 0, 360);
        // The catbox is built outside Obstacle, so it is listed here with the others to become a
        // prefab.
        foreach (GameObject p in new[] { rock, pair, tall, ghost, walker, mover, box, saw }) Engine.Prefab(p);
        // Level 0 and the test level share one array. lvRan holds all eight obstacles.
        lists.lv0 = lists.lvTest = new[] { rock, pair, ghost, walker };
        lists.lv1 = new[] { rock, tall, mover, box };
        lists.lv2 = new[] { rock, ghost, saw, box };
        lists.lvRan = new[] { rock, pair, tall, ghost, walker, mover, box, saw };
        enemySpawn enemies = enemiesOb.AddComponent<enemySpawn>();
        enemies.enemypool = new List<GameObject>();

        FXspawn fx = New<FXspawn>("fx");
        // Two effects are built, named boom and shihua after their enum values.
        fx.FXprefab = new[] { FXEffect.FXtype.boom, FXEffect.FXtype.shihua }.Select(t =>
        {
            FXEffect e = New<FXEffect>(t.ToString());
            e.FXETYpe = t;
            return Engine.Prefab(e.gameObject);
        }).ToArray();

        itemspawn items = itemsOb.AddComponent<itemspawn>();
        items.coinPrefab = Pickup("coin", getItem.itemType.coin, "Untagged");
        // The coin behaviour sits on the body child that holds the collider, and it shares
        // getItem's pickup effect. Each coin is worth 1.
        coin c = items.coinPrefab.GetComponent<getItem>().self.AddComponent<coin>();
        c.fx = items.coinPrefab.GetComponent<getItem>().fx;
        c.getCoinAudio = Clip();
        c.coinMuch = 1;
        items.itemprefabs = Pickup("item", getItem.itemType.item, "item");
        Item it = items.itemprefabs.GetComponent<getItem>().self.AddComponent<Item>();
        it.fx = items.itemprefabs.GetComponent<getItem>().fx;
        it.getItemAudio = Clip();
        items.usePrefab = new[] { "axe", "bomb", "fire", "remote", "shield" }.Select((n, i) =>
        {
            // Only the axe (index 0) and the fire (index 2) are tagged useitem and carry damage, 5
            // and 10 respectively. The bomb, remote and shield are tagged boom.
            GameObject use = Pickup(n, getItem.itemType.use, i == 0 || i == 2 ? "useitem" : "boom");
            if (i == 0 || i == 2) use.GetComponent<getItem>().self.AddComponent<useitem>().damage = i == 0 ? 5 : 10;
            // The bomb goes down the tongue toward what comes; the remote rides just below its
            // runner, so that an obstacle meets it first.
            if (i == 1) use.GetComponent<getItem>().MYsP = -1.1f;
            if (i == 3) use.AddComponent<followTarget>().pianyi = new Vector3(0, -0.6f, 0);
            return use;
        }).ToArray();
        // The seven pickups become prefabs: the five use items, then the coin, then the item.
        foreach (GameObject p in items.usePrefab.Append(items.coinPrefab).Append(items.itemprefabs)) Engine.Prefab(p);

        // One boss health slider is shared by all four levels.
        UISlider hpBar = New<UISlider>("bossHp", ui);
        ShockBlock shock = New<ShockBlock>("shock");
        // Each of the four stones has a rock child with a sprite, and the stone objects themselves
        // go into stoneblocks.
        for (int i = 0; i < 4; i++)
        {
            stone s = New<stone>("stone" + i, shock.gameObject);
            s.self = Obj("rock", s.gameObject);
            s.self.AddComponent<SpriteRenderer>();
            shock.stoneblocks.Add(s.gameObject);
        }
        loadLV levels = New<loadLV>("levels");
        // This builds four inactive levels, lv0 to lv3. Levels 0 and 2 get a dragon and levels 1
        // and 3 get a medusa.
        levels.lv = Enumerable.Range(0, 4).Select(i => Level(i, hpBar)).ToArray();
    }

    static GameObject Runner(int id)
    {
        GameObject r = Obj("runner" + id);
        Box(r, 0.4f, 0.4f, "Player");
        // The lane tween has to stay the first TweenPosition on the runner, because TouchInputCtrl
        // finds it with GetComponent ahead of itemUes's two later tweens. Because its from and to
        // are the same point, it holds the runner at x 0.5 until a lane change retargets it, for
        // example goLeft going to (-0.5, 1, -9.7).
        TweenPosition lane = Tween<TweenPosition>(r, 0.15f);
        lane.enabled = true;
        lane.from = lane.to = new Vector3(0.5f, 1, -9.7f);
        r.AddComponent<Animator>();
        r.AddComponent<Renderer>();
        r.AddComponent<playerCtrl>();
        r.AddComponent<TouchInputCtrl>();
        itemUes use = r.AddComponent<itemUes>();
        use.Enablefx = Obj("useFx", r, false);
        use.qiqiu = Tween<TweenPosition>(r, 1.5f, use, "qiqiuboom");
        use.fall = Tween<TweenPosition>(r, 0.5f, use, "fallOntheGround");
        // The balloon's animator is on an inactive child and is itself disabled.
        use.bollom = New<Animator>("balloon", r, false);
        use.bollom.enabled = false;
        return Engine.Prefab(r);
    }

    static GameObject Obstacle(string name, EnemyCtrl.posType type, string tag, float width) => Obstacle<EnemyCtrl>(name, type, tag, width);

    static GameObject Obstacle<T>(string name, EnemyCtrl.posType type, string tag, float width) where T : EnemyCtrl, new()
    {
        GameObject g = Obj(name);
        Box(g, width, 0.4f, tag);
        g.AddComponent<SpriteRenderer>();
        g.AddComponent<Animator>();
        T e = g.AddComponent<T>();
        e.enemyType = type;
        e.destoryFX = FXEffect.FXtype.boom;
        // The point sits ahead of the obstacle, where a rival sees it coming.
        Box(Obj("point", g, true, 0, 1.2f), width, 0.4f, "point");
        return g;
    }

    static GameObject Pickup(string name, getItem.itemType type, string tag)
    {
        GameObject g = Obj(name);
        getItem get = g.AddComponent<getItem>();
        get.item_type = type;
        get.self = Obj("body", g);
        Box(get.self, 0.4f, 0.4f, tag);
        get.fx = Obj("pickFx", g, false);
        return g;
    }

    /// <summary>A level: the boss at the top of the tongue, a dragon on even levels and a medusa on odd ones.</summary>
    static GameObject Level(int index, UISlider hpBar)
    {
        // The level root starts inactive. The boss stands at y 6 with a 3 by 1 collider tagged
        // boss and reports to the shared health slider.
        GameObject level = Obj("lv" + index, null, false);
        GameObject boss = Obj("boss" + index, level, true, 0, 6, -9.7f);
        Box(boss, 3, 1, "boss");
        bosshp hp = boss.AddComponent<bosshp>();
        hp.bosshpbar = hpBar;
        hp.demon = boss.AddComponent<Animator>();
        hp.axe_hitSound = new[] { Clip() };
        hp.bosshead = New<SpriteRenderer>("head", boss);
        if (index % 2 == 0)
        {
            doragon d = boss.AddComponent<doragon>();
            d.StepSound = d.RoarSound = d.AtkSound = Clip();
            // The dragon's attack flag sends ReadyForATK and its roar flag sends Roar. On the
            // medusa, both flags send ShowAtk.
            Clips(boss, d, ("isatk", "ReadyForATK"), ("isroar", "Roar"));
        }
        else
        {
            medusa md = boss.AddComponent<medusa>();
            md.eyeshine = Obj("eyeshine", boss);
            md.FX = Obj("stare", boss);
            md.Alive = new[] { Obj("snakes", boss) };
            Clips(boss, md, ("isLATK", "ShowAtk"), ("isRATK", "ShowAtk"));
        }
        return level;
    }

    static void Clips(GameObject boss, MonoBehaviour receiver, params (string flag, string first)[] clips)
    {
        // Each pair adds its own ClipEvents to the boss. Every clip ends with OverAtk and keeps
        // ClipEvents' default length of two seconds.
        foreach (var clip in clips)
        {
            ClipEvents c = boss.AddComponent<ClipEvents>();
            c.flag = clip.flag;
            c.first = clip.first;
            c.last = "OverAtk";
            c.receiver = receiver;
        }
    }
}

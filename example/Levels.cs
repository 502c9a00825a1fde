// The host's part of Unity: the objects of each level, made in code and wired as the inspector
// would, since scenes are not written here. Positions are world units (100 screen pixels each,
// origin at the centre of the 800 x 480 screen); sprite paths are placeholders' names.
using UnityEngine;

/// <summary>
/// Builds the world for one level index. Engine.Load calls it after clearing the previous level's
/// objects. While it runs, nothing is logged and SetActive starts no Awake, so objects can be made
/// hidden and wired before any script wakes. Obj makes every visible object, and Touchable adds a
/// collider and the script on top. Level 12 is built by Decorating, which ties its choices, panels
/// and end buttons to one another.
/// </summary>
public static class Levels
{
    public static void Build(int level)
    {
        // An index outside 0 to 12 matches no case and leaves an empty world.
        switch (level)
        {
            case 0:
                // SoundPoolInit and GoogleAnalytics keep the Android activity in statics on Awake.
                // They are built only in level 0, but the statics outlive the later Load calls.
                new GameObject("soundPool").AddComponent<SoundPoolInit>();
                new GameObject("analytics").AddComponent<GoogleAnalytics>();
                Obj("splash", 0, 0).AddComponent<loading>().btn = 1;
                break;
            case 1:
                new GameObject("gamesPlayed").AddComponent<GamePlayedCount>();
                new GameObject("chartboost").AddComponent<ChartBoostCall>();
                new GameObject("addmob").AddComponent<GoogleMobileAdsDemoScript>();
                Touchable<BtnTouch>("play", 0, 0).btn = 2;
                Touchable<BtnTouch>("moreGames", -3, -1.8f).btn = 1;
                Touchable<BtnTouch>("rateUs", 3, -1.8f).btn = 3;
                break;
            case 2:
                for (int i = 1; i <= 2; i++)
                {
                    // x = 4i - 6 puts type1 at -2 and type2 at 2.
                    var type = Touchable<SelectType>("type" + i, 4 * i - 6, 0);
                    type.btn = i;
                    type.level = 3;
                }
                break;
            case 3:
                // Entry i - 1 belongs to flavour i: flavours 1 and 2 get 0, flavour3 gets 1 and
                // flavour4 gets 2.
                int[] unlockNumber = { 0, 0, 1, 2 };
                for (int i = 1; i <= 4; i++)
                {
                    // x = 2i - 5 spreads the four at -3, -1, 1 and 3. Each lock is a child of its
                    // flavour, so it is hidden whenever the flavour is.
                    var flavour = Touchable<SelectFlavour>("flavour" + i, 2 * i - 5, 0);
                    flavour.btn = i;
                    flavour.level = 4;
                    flavour.unlockNumber = unlockNumber[i - 1];
                    flavour.lockObj = Obj("lock" + i, 2 * i - 5, 0, true, flavour.gameObject);
                }
                // AppController's OnGUI draws the purchase dialogue while showPurchaseDialogue is
                // set, so both levels with locks (3 and 12) make one.
                new GameObject("AppController").AddComponent<AppController>();
                break;
            case 4:
                var fridge = Touchable<Flavour>("flavour", 1.5f, 0);
                fridge.fOpen = Obj("fridgeOpen", 0, 0, false);
                fridge.fclose = Obj("fridgeClosed", 0, 0, false);
                fridge.path = "Flavour/bottle";
                // The door gets the very fridgeOpen object the flavour script holds, so both act
                // on one GameObject.
                Touchable<Fdoor>("door", -1.5f, 0).fOpen = fridge.fOpen;
                var arrow = Touchable<MainMenuBtn>("arrow", 3.3f, -1.8f);
                arrow.btn = 5;
                fridge.arrow = arrow.gameObject;
                break;
            case 5:
                var jug = Touchable<jugtouch>("jug", -1, 1);
                // Each Load clears the world, so levels 5 to 8 each make their own kid at (-3,
                // -1).
                jug.kid = Obj("kid", -3, -1);
                jug.waterFlow = Obj("waterFlow", 0, 0, false);
                jug.WaterDrop1 = Obj("waterDrop1", 0, -0.5f, false);
                jug.WaterDrop2 = Obj("waterDrop2", 0, -0.8f, false);
                jug.waterInBowl = Obj("waterInBowl", 0, -1.5f, false);
                // Next gives a hidden button whose btn is the following level.
                jug.nextBtn = Next(6);
                // Sound adds an AudioSource to the jug and returns a clip that carries only its
                // name.
                jug.sounds = Sound(jug, "pour");
                break;
            case 6:
                var jar = Touchable<jartouch1>("jar", -1, 1);
                jar.kid = Obj("kid", -3, -1);
                jar.chocoDrop1 = Obj("chocoDrop1", 0, -0.5f, false);
                jar.chocoDrop2 = Obj("chocoDrop2", 0, -0.8f, false);
                jar.chocoInBowl = Obj("chocoInBowl", 0, -1.5f, false);
                jar.nextBtn = Next(7);
                jar.sounds = Sound(jar, "pour");
                break;
            case 7:
                var spoon = Touchable<spoontouch>("spoon", -1, 1);
                spoon.kid = Obj("kid", -3, -1);
                spoon.stratch = Obj("starch", 0, -1.5f, false);
                spoon.nextBtn = Next(8);
                spoon.sounds = Sound(spoon, "spoon");
                break;
            case 8:
                // The bowl has no collider, so taps pass to the beater above it.
                var bowl = Obj("bowl", 0, -1.2f).AddComponent<NextBtnShow>();
                bowl.nextBtn = Next(9);
                bowl.sounds = Sound(bowl, "mixing");
                var beater = Touchable<Beater>("beater", 0, 1);
                beater.kid = Obj("kid", -3, -1);
                beater.bowl = bowl.gameObject;
                // The beater shares the bowl's button, so level 8 has a single next object.
                beater.nextBtn = bowl.nextBtn;
                beater.sounds = Sound(beater, "beater");
                break;
            case 9:
                var stove = Touchable<StoveBtn>("stoveKnob", 2, -1);
                stove.smoke = Obj("smoke", 0, 1, false);
                stove.arrowbar = Obj("arrowBar", -2, 0);
                stove.nextBtn = Next(10);
                stove.sounds = Sound(stove, "stove");
                break;
            case 10:
                var flavourJar = Touchable<JarTouch>("flavourJar", -1, 1);
                flavourJar.flavourDrop = Obj("flavourDrop", 0, 0, false);
                flavourJar.flavourbowl = Obj("flavourBowl", 0, -1.5f, false);
                flavourJar.path = "Flavour/jar";
                flavourJar.path2 = "Flavour/drop";
                flavourJar.path3 = "Flavour/bowl";
                flavourJar.nextBtn = Next(11);
                flavourJar.sounds = Sound(flavourJar, "pour");
                break;
            case 11:
                var pour = Touchable<pouringFlavour>("bowl", 0, 1.2f);
                pour.gameObject.AddComponent<CallAdMob>();
                // Drop n and mould n share x: -3, -1, 1 and 3 for n = 1 to 4.
                pour.drop1 = Obj("drop1", -3, 0, false);
                pour.choco1 = Obj("mould1", -3, -1.5f, false);
                pour.drop2 = Obj("drop2", -1, 0, false);
                pour.choco2 = Obj("mould2", -1, -1.5f, false);
                pour.drop3 = Obj("drop3", 1, 0, false);
                pour.choco3 = Obj("mould3", 1, -1.5f, false);
                pour.drop4 = Obj("drop4", 3, 0, false);
                pour.choco4 = Obj("mould4", 3, -1.5f, false);
                pour.nextbtn = Next(12);
                pour.sounds = Sound(pour, "pour");
                new GameObject("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
                break;
            case 12:
                Decorating();
                break;
        }
    }

    /// <summary>
    /// Builds level 12. Order matters: the end buttons, pieces, wrapper and sweet must exist before
    /// the choices that point at them.
    /// </summary>
    static void Decorating()
    {
        new GameObject("reset").AddComponent<Reset>();
        var sweet = Touchable<Eating>("sweet", 0, 0);
        // Brush gives the texture whose clear disc is the bite's shape.
        sweet.dummyTexture = Brush();
        var render = sweet.gameObject.AddComponent<FlavourRender>();
        render.path = "Sweet/bar";
        render.path2 = "Sweet/lolly";
        Obj("label", 0, 1.5f).AddComponent<GetSpriteRender>().path = "Flavour/label";

        // Made first, and hidden, so the decor pieces and the wrapper can be handed its object.
        var last = Touchable<LastNextBtn>("lastNext", 3.5f, -1.8f, false);
        var pieces = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // i = 0 sits at (-2, 1.5), i = 1 at (2, 1.5) and i = 2 at (2, 0).
            var piece = Touchable<ItemDrag>("decor" + (i + 1), i == 0 ? -2 : 2, i == 2 ? 0 : 1.5f, false);
            // position is a plain field of the shown Transform, so z can be set in place. A z of
            // -1 puts the pieces ahead of z = 0 objects, since OverlapPoint picks the lowest z.
            piece.transform.position.z = -1;
            piece.nextBtn = last.gameObject;
            // 1 is the mask of layer 0, where objects stay unless set, unlike the 1 << 5 given to
            // layer-5 choices.
            piece.layerDetect = 1;
            pieces[i] = piece.gameObject;
        }
        var wrapper = Obj("wrapper", 0, 0, false);
        // A z of -2 is lower than the pieces', so where they overlap, the wrapper is the one
        // OverlapPoint returns.
        wrapper.transform.position.z = -2;
        wrapper.AddComponent<wrapEnable>().nextBtn = last.gameObject;

        // A bare parent for the two tabs, with no sprite or collider; hiding it hides both tabs.
        var buttons = new GameObject("buttons");
        var panels = new[] { Obj("toppings", 0, -1.8f, false), Obj("wrappers", 0, -1.8f, false) };
        for (int i = 0; i < panels.Length; i++)
        {
            // Gives toppingsBtn at y 1.5 and wrappersBtn at 0.3; each tab holds both panels and
            // its own index.
            var tab = Touchable<BtnTouche>(panels[i].name + "Btn", -3.5f, 1.5f - 1.2f * i, true, buttons);
            tab.scroller = panels;
            tab.scrollerNo = i;
        }
        // toppings1 to toppings3 sit at x -2, -1 and 0 and change pieces 0 to 2, all with
        // unlockNumber 0.
        for (int i = 0; i < 3; i++) Choice(panels[0], i + 1, i - 2, pieces[i], "Decor/topping", 0);
        // toppings4 also drives pieces[2], but with unlockNumber 3.
        Choice(panels[0], 4, 1, pieces[2], "Decor/topping", 3);
        Choice(panels[1], 1, -1, wrapper, "Wrap/paper", 0);
        // Only this choice, which drives the sweet, gets eatable set.
        Choice(panels[1], 2, 0, sweet.gameObject, "Sweet/shape", 0).eatable = true;

        var eat = Touchable<EatBtn>("eat", 3.5f, 1.5f, false);
        eat.gameObject.layer = 5;
        // 1 << 5 = 32 is the mask of layer 5 alone, the eat button's own layer.
        eat.layerDetect = 1 << 5;
        eat.wrap = wrapper;
        var back = Touchable<MainMenuBtn>("back", -3.5f, -1.8f);
        back.btn = 1;
        // back starts visible and home hidden, yet both carry btn 1.
        var home = Touchable<MainMenuBtn>("home", -3.5f, -0.9f, false);
        home.btn = 1;
        var makeMore = Touchable<BtnTouch>("makeMore", 3.5f, 0.3f, false);
        makeMore.btn = 2;
        last.buttons = buttons;
        last.mainMenuBtn = home.gameObject;
        last.eatBtn = eat.gameObject;
        last.makeMoreBtn = makeMore.gameObject;
        last.backBtn = back.gameObject;
        new GameObject("addmob").AddComponent<GoogleMobileAdsDemoScript>();
        new GameObject("AppController").AddComponent<AppController>();
    }

    /// <summary>An item of a panel, on layer 5, with its lock.</summary>
    static Sroller Choice(GameObject panel, int item, float x, GameObject piece, string path, int unlockNumber)
    {
        // The name is panel name plus item, such as "toppings4". As a child of the panel, the
        // choice is hidden with it.
        var choice = Touchable<Sroller>(panel.name + item, x, -1.8f, true, panel);
        choice.gameObject.layer = 5;
        choice.layerDetect = 1 << 5;
        choice.item = item;
        choice.deactivateScroller = panel;
        choice.changeSprites = piece;
        choice.path = path;
        choice.unlockNumber = unlockNumber;
        // The lock, such as "toppings4Lock", sits on its choice and is that choice's child.
        choice.lockObj = Obj(panel.name + item + "Lock", x, -1.8f, true, choice.gameObject);
        return choice;
    }

    /// <summary>The bite's shape: its see-through pixels, a disc of radius 8 in 20 x 20.</summary>
    static Texture2D Brush()
    {
        var brush = new Texture2D(20, 20, TextureFormat.RGBA32, false);
        for (int x = 0; x < 20; x++)
            for (int y = 0; y < 20; y++)
                brush.SetPixel(x, y, new Color(1, 1, 1, (x - 10) * (x - 10) + (y - 10) * (y - 10) < 64 ? 0 : 1));
        return brush;
    }

    /// <summary>A visible object: a placeholder sprite named after it, and an Animator for its clips.</summary>
    static GameObject Obj(string name, float x, float y, bool active = true, GameObject parent = null)
    {
        // The parent is set at construction, before SetActive, so activeInHierarchy already
        // follows it.
        var o = new GameObject(name) { parent = parent };
        o.transform.position = new Vector3(x, y, 0);
        // The art is looked up by the object's own name, so every "kid" or "next" loads the same
        // sprite.
        o.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Art/" + name);
        o.AddComponent<Animator>();
        // A new object starts active, so SetActive(true) returns at once and logs nothing.
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// new() is required because GameObject.AddComponent builds the component itself.
    /// </summary>
    static T Touchable<T>(string name, float x, float y, bool active = true, GameObject parent = null) where T : Component, new()
    {
        var o = Obj(name, x, y, active, parent);
        // The collider is added before T, and keeps the default 1 x 1 unit box around the
        // position.
        o.AddComponent<Collider2D>();
        return o.AddComponent<T>();
    }

    static GameObject Next(int level)
    {
        // Every next button is named "next", hidden at (3.3, -1.8), the spot where level 4 places
        // its arrow.
        var next = Touchable<MainMenuBtn>("next", 3.3f, -1.8f, false);
        next.btn = level;
        return next.gameObject;
    }

    static AudioClip Sound(Component owner, string clip)
    {
        // The source is added to the owner's object, so bowl and beater each get their own in
        // level 8.
        owner.gameObject.AddComponent<AudioSource>();
        return new AudioClip { name = clip };
    }
}

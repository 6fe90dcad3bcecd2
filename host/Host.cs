// The start: does the engine's part for the game's scripts. It registers the scenes, built in code
// from the project's own components, loads scene 0, runs the frame loop of the engine stand-in and
// turns typed lines into a player's taps and keys and the ball's contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Drives the engine from typed commands. The constructor fixes the build order: index 0 is
/// MainMenu, 1 is LevelSelect, and 2 to 51 are the levels named "1" to "50", all built by the same
/// Level method. Run turns each line into a script call, and most commands end by running frames.
/// Contacts feeds the ball's touches into every frame through the engine's physics hook.
/// </summary>
public class Host
{
    /// <summary>
    /// One touch between the ball and another object. trigger picks the OnTrigger or OnCollision
    /// messages. entered turns true after the first step, so Enter is sent once and Stay from then
    /// on.
    /// </summary>
    class Contact
    {
        public GameObject other;
        public bool trigger, entered;
    }

    /// <summary>
    /// The ball's current touches. There is at most one per object, because hit and enter add
    /// nothing for an object already listed.
    /// </summary>
    readonly List<Contact> contacts = new List<Contact>();

    /// <summary>
    /// Reset comes first, so scenes, resources and preferences from an earlier Host are gone before
    /// this one registers its own. The order of the AddScene calls is the build index order, so
    /// LoadScene(0) below opens MainMenu.
    /// </summary>
    public Host()
    {
        Engine.Reset();
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("LevelSelect", LevelSelect);
        for (int i = 1; i <= 50; i++)
        {
            Engine.AddScene(i.ToString(), Level);
        }
        // Registered before any scene loads, so Resources.Load("trrail") returns this object.
        // Prefab keeps it out of the scene's object list, so scene loads do not destroy it.
        Engine.resources["trrail"] = Engine.Prefab("trrail");
        // The engine calls this after FixedUpdate in every frame, so contacts added by hit or
        // enter reach the scripts in the next frame run.
        Engine.physics = Contacts;
        SceneManager.LoadScene(0);
        Engine.Frame();     // the scene loads at the end of this frame
        Engine.Frame();     // and starts in this one
    }

    /// <summary>
    /// Reads commands until input ends or a script calls Application.Quit, which sets Engine.quit.
    /// </summary>
    public static void Main()
    {
        Host host = new Host();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            host.Run(line);
        }
    }

    /// <summary>Carries out one typed line, or says why it can't.</summary>
    public void Run(string line)
    {
        // Words are split on spaces, so an object name cannot contain one; repeated spaces are
        // ignored.
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // A missing second word becomes "", which Find reports as no active object and Number
        // reports as not a number.
        string name = words.Length > 1 ? words[1] : "";
        GameObject target;
        switch (words[0])
        {
            case "tap":
                // The button is found by name among active objects. A missing object and an object
                // without a Button are each reported, and neither runs a frame. After the click's
                // listeners run, one frame lets requested scene loads and Destroy calls take
                // effect, since the engine carries them out at the end of a frame.
                Button button = (target = Find(name)) != null ? target.GetComponent<Button>() : null;
                if (target != null && button == null) Console.WriteLine(name + " is not a button");
                if (button == null) return;
                button.onClick.Invoke();
                Engine.Frame();
                break;
            case "key":
                KeyCode key;
                // TryParse also accepts a number, so IsDefined is needed to refuse a value that
                // names no KeyCode member, such as "key 99", which would otherwise be pressed as
                // an unnamed key.
                if (!Enum.TryParse(name, out key) || !Enum.IsDefined(typeof(KeyCode), key))
                {
                    Console.WriteLine("no key " + name);
                    return;
                }
                // The key is down for exactly the one frame run here, and Input.GetKeyDown reports
                // it during that frame.
                Engine.PressKey(key);
                Engine.Frame();
                break;
            case "wait":
                float seconds;
                if (!Number(name, out seconds)) return;
                // Game time passes in fixed steps of Engine.Step, so "wait 1" runs 50 frames and
                // "wait 0.1" runs 5, while a value under half a step, such as 0.005, rounds to 0
                // and runs none. The count ignores Time.timeScale, so at a timeScale of 0.5 the 50
                // frames advance only half a second of game time. The loop stops early once a
                // script quits.
                for (int i = (int)Math.Round(seconds / Engine.Step); i > 0 && !Engine.quit; i--)
                {
                    Engine.Frame();
                }
                break;
            case "hit":
            case "enter":
                // Only objects with a Collider can be touched. A second hit or enter on an object
                // already listed adds nothing, so the first command's kind stays. Either way one
                // frame runs, and for a new contact that frame carries the Enter message.
                if ((target = Find(name)) == null) return;
                if (target.GetComponent<Collider>() == null)
                {
                    Console.WriteLine(name + " has no collider");
                    return;
                }
                if (contacts.Find(c => c.other == target) == null)
                {
                    contacts.Add(new Contact { other = target, trigger = words[0] == "enter" });
                }
                Engine.Frame();
                break;
            case "leave":
                // Only collision contacts can be left, matched by name and skipping objects
                // already destroyed. A trigger contact stays until its object or the ball is gone.
                Contact contact = contacts.Find(c => c.other && c.other.name == name && !c.trigger);
                if (contact == null)
                {
                    Console.WriteLine("the ball is not touching " + name);
                    return;
                }
                contacts.Remove(contact);
                // The exit messages go out at once, before the frame below. Each side gets a
                // Collision that carries the other side's collider, as Contacts does for Enter and
                // Stay.
                GameObject ball = GameObject.FindGameObjectWithTag("Player");
                Engine.Send(ball, "OnCollisionExit", new Collision(contact.other.GetComponent<Collider>()));
                Engine.Send(contact.other, "OnCollisionExit", new Collision(ball.GetComponent<Collider>()));
                Engine.Frame();
                break;
            case "scroll":
                float value;
                // scroll takes its value from the third word. Number refuses negatives, so only
                // values of 0 or more reach HandleInput. No frame runs: the printed value is what
                // CrossPlatformInputManager holds for the bar's axis right after HandleInput, or 0
                // for an axis never set.
                InputAxisScrollbar bar = (target = Find(name)) != null ? target.GetComponent<InputAxisScrollbar>() : null;
                if (target != null && bar == null) Console.WriteLine(name + " is not a scrollbar");
                if (bar == null || !Number(words.Length > 2 ? words[2] : "", out value)) return;
                bar.HandleInput(value);
                Console.WriteLine("axis " + bar.axis + ": " + CrossPlatformInputManager.GetAxis(bar.axis).ToString(CultureInfo.InvariantCulture));
                break;
            case "show":
                // Prints the active scene's name and build index, then each root object's active
                // subtree. Objects made by Prefab are not roots, since Prefab took them out of the
                // object list.
                Console.WriteLine("scene " + SceneManager.GetActiveScene().name + " (" + SceneManager.GetActiveScene().buildIndex + ")");
                foreach (GameObject root in Engine.Roots())
                {
                    Show(root, "");
                }
                break;
            case "prefs":
                // Preferences print in key order, because they are kept in a sorted dictionary.
                foreach (KeyValuePair<string, object> pref in Engine.Prefs)
                {
                    Console.WriteLine(pref.Key + " = " + pref.Value);
                }
                break;
            default:
                Console.WriteLine("unknown command " + words[0] + " (tap, key, wait, hit, leave, enter, scroll, show, prefs)");
                break;
        }
    }

    /// <summary>
    /// Prints a message and returns null when no active object has the name; every caller simply
    /// stops on null.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) Console.WriteLine("no active object named " + name);
        return found;
    }

    /// <summary>
    /// Parses with the invariant culture, so "0.5" reads the same on any system. Negative numbers
    /// and NaN fail the value &gt;= 0 test and are reported like text that is not a number.
    /// </summary>
    static bool Number(string text, out float value)
    {
        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= 0) return true;
        Console.WriteLine("not a number: " + text);
        return false;
    }

    /// <summary>Each step the ball's contacts send Enter once, then Stay, to both sides.</summary>
    void Contacts()
    {
        GameObject ball = GameObject.FindGameObjectWithTag("Player");
        // Destroyed objects test false, so this drops contacts whose object is gone. When no ball
        // with the Player tag exists, as in the menus, it drops every contact.
        contacts.RemoveAll(c => !c.other || !ball);
        foreach (Contact c in contacts.ToArray())
        {
            // For "hit Goal", the first frame sends OnCollisionEnter to the ball and to Goal, and
            // every later frame sends OnCollisionStay until leave removes the contact.
            string message = (c.trigger ? "OnTrigger" : "OnCollision") + (c.entered ? "Stay" : "Enter");
            c.entered = true;
            Engine.Send(ball, message, Touch(c.trigger, c.other));
            Engine.Send(c.other, message, Touch(c.trigger, ball));
        }
    }

    /// <summary>
    /// Trigger messages take the Collider itself, and collision messages take a Collision wrapping
    /// it, matching the parameter types of the OnTrigger and OnCollision handlers. A handler
    /// without a parameter gets neither.
    /// </summary>
    static object Touch(bool trigger, GameObject other)
    {
        Collider collider = other.GetComponent<Collider>();
        return trigger ? (object)collider : new Collision(collider);
    }

    /// <summary>An active object and what a player would see of it, then its children.</summary>
    static void Show(GameObject go, string indent)
    {
        // An inactive object hides its whole subtree, even children whose own activeSelf is true.
        if (!go.activeSelf) return;
        string line = indent + go.name;
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        Canvas canvas = go.GetComponent<Canvas>();
        Animator animator = go.GetComponent<Animator>();
        Renderer renderer = go.GetComponent<Renderer>();
        Rigidbody body = go.GetComponent<Rigidbody>();
        Camera camera = go.GetComponent<Camera>();
        if (text != null) line += " \"" + text.text + "\"";
        if (image != null) line += image.enabled ? " image " + (image.sprite != null ? image.sprite.name : "none") : " image off";
        if (canvas != null && !canvas.enabled) line += " canvas off";
        if (animator != null && !animator.enabled) line += " animator off";
        // The colour prints through Color.ToString, for example RGBA(1.000, 1.000, 1.000, 1.000)
        // for a white material.
        if (renderer != null && renderer.material != null) line += " material " + renderer.material.name + " " + renderer.material.color;
        if (body != null && body.isKinematic) line += " kinematic";
        if (camera != null) line += " fov " + camera.fieldOfView.ToString("F1", CultureInfo.InvariantCulture);
        // Zero compares exactly, so a position of (0.001, 0, 0) still prints, and the two-decimal
        // format shows it as (0.00, 0.00, 0.00).
        if (!Zero(go.transform.position)) line += " at " + go.transform.position;
        if (!Zero(go.transform.eulerAngles)) line += " turned " + go.transform.eulerAngles;
        Console.WriteLine(line);
        for (int i = 0; i < go.transform.childCount; i++)
        {
            // Each level of depth adds two spaces of indent.
            Show(go.transform.GetChild(i).gameObject, indent + "  ");
        }
    }

    static bool Zero(Vector3 v)
    {
        return v.x == 0 && v.y == 0 && v.z == 0;
    }

    // Scene building: the objects and fields that the scripts look up or hold, with blank named
    // placeholders for sprites, clips and materials.

    static GameObject Make(string name, Transform parent)
    {
        // A null parent leaves the object at the root.
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Used where the scripts only need the component; the new object gets the given name.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A null click leaves the listener for the caller to add, as the level buttons do once their
    /// LevelPick exists.
    /// </summary>
    static Button Tap(string name, Transform parent, UnityAction click)
    {
        Button button = Add<Button>(name, parent);
        if (click != null) button.onClick.AddListener(click);
        return button;
    }

    /// <summary>
    /// Names run from prefix0 to prefix followed by count - 1, so Sprites("bg", 5) gives bg0 to
    /// bg4.
    /// </summary>
    static Sprite[] Sprites(string prefix, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            sprites[i] = new Sprite { name = prefix + i };
        }
        return sprites;
    }

    /// <summary>Sets a [SerializeField] private field, as the engine's scene loader does.</summary>
    static void Set(object target, string field, object value)
    {
        // GetType().GetField with these flags finds only non-public instance fields of the runtime
        // type. A name it cannot find makes GetField return null, and SetValue then throws
        // NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>Skins 1-10 unlock by coins, 11-20 by level reached above their value.</summary>
    static int SkinValue(int skin)
    {
        // Skin 1 gives 0, skin 10 gives 900, skin 11 gives 5 and skin 20 gives 50.
        return skin <= 10 ? (skin - 1) * 100 : (skin - 10) * 5;
    }

    /// <summary>
    /// Builds scene 0: the main menu canvas and its buttons, the skins canvas with twenty skin
    /// buttons and its Canvas disabled, and the sound, music and premium objects.
    /// </summary>
    void MainMenu()
    {
        GameObject canvas = new GameObject("Canvas");
        MMCanvas menu = canvas.AddComponent<MMCanvas>();
        menu.mainbg = Sprites("bg", 5);
        menu.bg = Add<Image>("bg", canvas.transform);
        menu.bg2 = Add<Image>("bg2", canvas.transform);
        menu.onSound = new Sprite { name = "soundOn" };
        menu.offSound = new Sprite { name = "soundOff" };
        Tap("PlayButton", canvas.transform, menu.PlayButton);
        menu.SoundButton = Tap("SoundButton", canvas.transform, menu.Sounds);
        menu.SoundButton.gameObject.AddComponent<Image>();
        Button skinButton = Tap("SkinBtn", canvas.transform, menu.skinplay);
        // The new-skin badge starts inactive.
        Add<Image>("newSkin", skinButton.transform).gameObject.SetActive(false);
        Tap("LeaderboardButton", canvas.transform, menu.leadreboard);
        Tap("AchievementsButton", canvas.transform, menu.achivements);

        GameObject skins = new GameObject("SkinsCanvas");
        skins.AddComponent<Canvas>().enabled = false;
        menu.skinspop = skins;
        SkinsManager manager = skins.AddComponent<SkinsManager>();
        // menu.skinspop and the manager hold the same object.
        manager.skinspop = skins;
        manager.ballcount = Add<Text>("count", skins.transform);
        GameObject content = Make("ballContent", skins.transform);
        Sprite frame = new Sprite { name = "selected" };
        for (int i = 1; i <= 20; i++)
        {
            // Skin buttons are named by number, so "tap 1" to "tap 20" select them. Their frame
            // image starts disabled, and each has a lock and an open image as children.
            Button skin = Tap(i.ToString(), content.transform, null);
            Image image = skin.gameObject.AddComponent<Image>();
            image.sprite = frame;
            image.enabled = false;
            Add<Image>("lock", skin.transform).sprite = new Sprite { name = "lock" };
            Add<Image>("open", skin.transform).sprite = new Sprite { name = "ball" + i };
            selection choice = skin.gameObject.AddComponent<selection>();
            choice.levelBaseObject = i > 10;
            choice.ballValue = SkinValue(i);
            choice.ballSprite = new Sprite { name = "ball" + i };
            // The field shows the unlock rule, for example "200 coins" for skin 3 and "Complete
            // level 10" for skin 12.
            Set(choice, "requiredValue", i > 10 ? "Complete level " + choice.ballValue : choice.ballValue + " coins");
        }
        GameObject panel = Make("notEnoughPanel", skins.transform);
        Make("shade", panel.transform).SetActive(false);
        GameObject info = Make("info", panel.transform);
        Add<Image>("ball", info.transform);
        Add<Text>("required", info.transform);
        Add<Text>("progress", info.transform);
        info.SetActive(false);
        // Goes through Set because notEnoughPanel is a non-public field.
        Set(manager, "notEnoughPanel", panel);
        Tap("OkButton", skins.transform, manager.okButton);
        Tap("HomeButton", skins.transform, manager.backhome);

        GameObject sounds = new GameObject("SoundManager");
        sounds.AddComponent<AudioSource>();
        SoundManager soundManager = sounds.AddComponent<SoundManager>();
        soundManager.buttonTap = new AudioClip { name = "tap" };
        soundManager.buttonlock = new AudioClip { name = "locked" };
        soundManager.dimonssound = new AudioClip { name = "diamond" };
        soundManager.winsound = new AudioClip { name = "win" };
        soundManager.lostsound = new AudioClip { name = "lose" };
        soundManager.skinUnlock = new AudioClip { name = "unlock" };
        for (int i = 1; i <= 20; i++)
        {
            // Twenty white materials, one per skin, named skin1 to skin20 and added in skin order.
            soundManager.ballMaterials.Add(new Material { name = "skin" + i, color = new Color(1f, 1f, 1f) });
        }
        GameObject music = new GameObject("BGMusic");
        music.tag = "BGMusic";
        music.AddComponent<BGMusic>();
        new GameObject("PremiumFeaturesManager").AddComponent<PremiumFeaturesManager>();
    }

    /// <summary>
    /// Builds scene 1: fifty level buttons on one page object, the Next, Previous, Back and Home
    /// buttons, and a LevelButton labelled "1".
    /// </summary>
    void LevelSelect()
    {
        GameObject canvas = new GameObject("Canvas");
        levelmanger manager = canvas.AddComponent<levelmanger>();
        manager.mainbg = Sprites("bg", 6);
        manager.bg = Add<Image>("bg", canvas.transform);
        Tap("HomeButton", canvas.transform, manager.backhome);

        LSCanvas pages = Add<LSCanvas>("LSCanvas", canvas.transform);
        pages.pageNumber = 1;
        pages.levelPage = (RectTransform)new GameObject("levelPage", typeof(RectTransform)).transform;
        pages.levelPage.parent = pages.transform;
        Tap("NextButton", pages.transform, pages.NextButton);
        Tap("PreviousButton", pages.transform, pages.PreviousButton);
        Tap("BackButton", pages.transform, pages.Back);
        // levels[i - 1] holds the button named i, so level 1 is at index 0.
        pages.levels = new GameObject[50];
        for (int i = 1; i <= 50; i++)
        {
            Button level = Tap(i.ToString(), pages.levelPage, null);
            LevelPick pick = level.gameObject.AddComponent<LevelPick>();
            // The listener is added here rather than through Tap, because LoadLevel belongs to the
            // LevelPick, which only exists once the button does.
            level.onClick.AddListener(pick.LoadLevel);
            pick.levelText = Add<Text>("number", level.transform);
            // Each button starts with its number text inactive, a lock object and a disabled
            // unlocked image.
            pick.levelText.gameObject.SetActive(false);
            pick.levelLocked = Make("lock", level.transform);
            Image unlocked = Add<Image>("unlocked", level.transform);
            unlocked.sprite = new Sprite { name = "open" };
            unlocked.enabled = false;
            pick.levelunloack = unlocked.gameObject;
            pages.levels[i - 1] = level.gameObject;
        }

        Button levelButton = Tap("LevelButton", canvas.transform, null);
        levelButton.onClick.AddListener(levelButton.gameObject.AddComponent<LevelButton>().ClickEventCheck);
        Add<Text>("label", levelButton.transform).text = "1";
    }

    /// <summary>
    /// Builds each of the fifty level scenes alike: the win and lose panels, the tilted platform
    /// with the ball, the goal and lift, the camera, the unlock informer with its checkers, and the
    /// mobile scrollbar.
    /// </summary>
    void Level()
    {
        GameObject ui = new GameObject("ButtonCanvas");
        ui.tag = "ButtonCanvas";
        ButtonCanvas buttons = ui.AddComponent<ButtonCanvas>();
        buttons.levelNumber = Add<Text>("levelNumber", ui.transform);
        buttons.losePanel = Make("losePanel", ui.transform);
        buttons.losebg = Add<Image>("losebg", buttons.losePanel.transform);
        Tap("Restart", buttons.losePanel.transform, buttons.Restart);
        Tap("Home", buttons.losePanel.transform, buttons.MainMenu);
        // Both panels hold buttons named Restart and Home, and both start inactive. "tap Restart"
        // therefore finds none until a panel is shown, and then finds the button on the active
        // panel.
        buttons.losePanel.SetActive(false);
        buttons.winpanel = Make("winpanel", ui.transform);
        buttons.winbg = Add<Image>("winbg", buttons.winpanel.transform);
        Tap("Restart", buttons.winpanel.transform, buttons.Restart);
        Tap("Home", buttons.winpanel.transform, buttons.MainMenu);
        buttons.btnnext = Tap("Next", buttons.winpanel.transform, buttons.levelnext).gameObject;
        buttons.winpanel.SetActive(false);

        Color[] colors = { new Color(1f, 0f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0f, 1f), new Color(1f, 1f, 0f), new Color(1f, 0f, 1f) };
        GameObject platform = new GameObject("Platform");
        platform.transform.eulerAngles = new Vector3(0f, 0f, 10f);    // the level starts tilted
        platform.AddComponent<MeshRenderer>().material = new Material { name = "platform" };
        platform.AddComponent<Collider>();
        // posObj sits one unit above the platform's origin and the ball half a unit above it, both
        // as children of the platform.
        Make("posObj", platform.transform).transform.localPosition = new Vector3(0f, 1f, 0f);
        GameObject ball = Make("Ball", platform.transform);
        ball.tag = "Player";
        ball.transform.localPosition = new Vector3(0f, 0.5f, 0f);
        ball.AddComponent<MeshRenderer>();
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        // The confetti object comes from Prefab, so it belongs to no scene.
        ball.AddComponent<BallMovement>().confetti = Engine.Prefab("confetti");
        GameObject stripe = Make("stripe", Make("edge", platform.transform).transform);
        stripe.AddComponent<MeshRenderer>().material = new Material { name = "stripe" };
        RandomColor copy = stripe.AddComponent<RandomColor>();
        copy.colors = colors;
        copy.flag = true;
        // Added after the flagged copy, so its Start runs last and "rrn" keeps the platform's colour.
        platform.AddComponent<RandomColor>().colors = colors;

        GameObject goal = new GameObject("Goal");
        goal.tag = "Win";
        // The goal carries the Win tag and lies at z 20, and the lift lies at z 10. Both have
        // colliders, so hit and enter accept them.
        goal.transform.position = new Vector3(0f, 0f, 20f);
        goal.AddComponent<Collider>();
        GameObject lift = new GameObject("Lift");
        lift.transform.position = new Vector3(0f, 0f, 10f);
        lift.AddComponent<Animator>();
        lift.AddComponent<Collider>();
        lift.AddComponent<Lift>();
        new GameObject("Background").AddComponent<Bgchanger>().mainbg = Sprites("bg", 5);
        GameObject camera = new GameObject("Camera");
        camera.transform.position = new Vector3(0f, 6f, -8f);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();

        GameObject informer = new GameObject("informer");
        informer.AddComponent<Animator>();
        Add<Text>("title", informer.transform).text = "New ball unlocked";
        Add<Image>("ball", informer.transform);
        informer.AddComponent<onUnlock>();
        // The informer and its onUnlock start inactive.
        informer.SetActive(false);
        GameObject checkers = new GameObject("checker");
        for (int i = 11; i <= 20; i++)
        {
            // Ten checkers for skins 11 to 20: checker11 gets 5 + 1 = 6 and checker20 gets 50 + 1
            // = 51.
            checker check = Add<checker>("checker" + i, checkers.transform);
            check.ballValue = SkinValue(i) + 1;     // the levelReached at which skin i unlocks
            check.ballSprite = new Sprite { name = "ball" + i };
            Set(check, "informer", informer);
        }

        GameObject rig = new GameObject("MobileControlRig");
        GameObject scrollbar = Make("Scrollbar", rig.transform);
        scrollbar.AddComponent<InputAxisScrollbar>().axis = "Horizontal";
        // The scrollbar starts inactive, so "scroll Scrollbar" reports no active object until it
        // is activated.
        scrollbar.SetActive(false);
        rig.AddComponent<MobileControlRig>();
    }
}

/*
 * Each scene is a build action that SceneManager.AddScene stores in order, so a scene's build
 * index is its place in AddAll. Engine.LoadNow runs the action with building set, and while it is
 * set AddComponent and SetActive hold back Awake until the whole scene exists. WakeAll then
 * reaches the scripts, so every field assigned here is already in place. MainMenu makes the
 * managers and LevelMap the twenty level buttons. Loading makes the progress screen, and Level
 * makes the player, egg templates, end trigger and interface that every numbered level shares.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity's part: the scenes of the build, made in code with the objects, names, components and
/// inspector values that the scripts look up. Builders set fields before Awake, as the inspector does.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order here is the order of SoundManager.sounds, and each name starting with Music is
    /// built as a looping sound.
    /// </summary>
    public static readonly string[] SoundNames = { "Music", "Music1", "Music2", "Music3", "Music4", "Music5", "Click", "Shot", "Lob", "Win", "Lose", "Target" };

    public static readonly string[] Tips =
    {
        "Hold an egg button longer to throw harder.",
        "Hold a second finger down to lob the egg.",
        "Reach the target score before the end of the run.",
        "Each colour has five eggs.",
    };

    /// <summary>Adds the scenes in build order: MainMenu, LevelMap, Loading, then levels 1 to 20.</summary>
    public static void AddAll()
    {
        SceneManager.AddScene("MainMenu", MainMenu);
        SceneManager.AddScene("LevelMap", LevelMap);
        SceneManager.AddScene("Loading", Loading);
        // The three menus take indices 0 to 2, so level n gets build index n + 2. All twenty
        // levels run the same builder, so they differ only by scene name.
        for (int n = 1; n <= 20; n++) SceneManager.AddScene(n.ToString(), Level);
    }

    /// <summary>
    /// SetParent keeps the world position, so the local position is reset afterwards to put the
    /// child exactly on its parent.
    /// </summary>
    static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        go.transform.localPosition = Vector3.zero;
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject parent, string name, bool active = true) where T : Component, new() => Child(parent, name, active).AddComponent<T>();

    static void MainMenu()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        SoundManager soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
        soundManager.sounds = System.Array.ConvertAll(SoundNames, n => new Sounds
        {
            name = n, clip = new AudioClip { name = n }, volum = 1, pitch = 1, loop = n.StartsWith("Music"),
        });
        new GameObject("LoadManager").AddComponent<LoadManager>();
        new GameObject("Ads").AddComponent<GoogleMobileAdsDemoScript>();
        // LoadManager.instance is read when the button is clicked, not when the scene is built.
        Add<Button>(new GameObject("Canvas"), "Play").onClick.AddListener(() => LoadManager.instance.LeadLevel("LevelMap"));
    }

    static void Loading()
    {
        LoadingManager loading = new GameObject("LoadingManager").AddComponent<LoadingManager>();
        var canvas = new GameObject("Canvas");
        loading.sliderLoading = Add<Slider>(canvas, "SliderLoading");
        loading.AdviceText = Add<Text>(canvas, "TextAdvice");
        loading.Advice = Tips;
    }

    static void LevelMap()
    {
        var map = new GameObject("Map");
        LevelManager levels = map.AddComponent<LevelManager>();
        for (int n = 1; n <= 20; n++)
        {
            GameObject level = Child(map, n.ToString());
            Button button = level.AddComponent<Button>();
            // Only level 1 starts clickable and white. Levels 2 to 20 start disabled and grey,
            // with their three stars hidden.
            button.enabled = n == 1;
            // level is declared inside the loop, so each listener passes its own button object,
            // for example Map/7 for the seventh.
            button.onClick.AddListener(() => levels.SelectLevel(level));
            level.AddComponent<Image>().color = n == 1 ? Color.white : Color.grey;
            for (int s = 1; s <= 3; s++) Child(level, "star" + s, false);
        }
        var back = new GameObject("Back");
        back.AddComponent<Button>().onClick.AddListener(() => levels.SelectLevel(back));
    }

    static void Level()
    {
        var prefabs = new GameObject("Prefabs");
        // The egg templates sit under an inactive holder, so physics does not move them and they
        // get no Awake or Update; only clones made from them play.
        prefabs.SetActive(false);
        GameObject Egg(string name)
        {
            GameObject egg = Child(prefabs, name);
            egg.AddComponent<Rigidbody>();
            return egg;
        }

        var playerObject = new GameObject("Player");
        Player player = playerObject.AddComponent<Player>();
        playerObject.AddComponent<Rigidbody>();
        playerObject.AddComponent<Collider>();
        player.speed = 10;
        player.EggForce = 100;
        player.TargetScore = 100;
        player.EggPrefabRed = Egg("EggRed");
        player.EggPrefabBlue = Egg("EggBlue");
        player.EggPrefabGreen = Egg("EggGreen");
        player.EggPrefabOrange = Egg("EggOrange");
        player.EggSpwn = Child(playerObject, "EggSpwn");
        player.EggSpwn.transform.localPosition = new Vector3(-1, 0, 0);
        player.EggSpwnLob = Child(playerObject, "EggSpwnLob");
        player.EggSpwnLob.transform.localPosition = new Vector3(-1, 1, 0);
        player.Camera = new GameObject("Camera");
        player.CameraEnd = new GameObject("CameraEnd");
        player.CameraEnd.SetActive(false);

        // With the default collider size of 1, the player overlaps this trigger, and gets
        // OnTriggerEnter, once its x lies strictly between -11 and -9.
        var end = new GameObject("EndLevel") { tag = "EndLevel" };
        end.transform.position = new Vector3(-10, 0, 0);
        end.AddComponent<Collider>().isTrigger = true;

        var canvas = new GameObject("Canvas");
        player.Canvas = canvas;
        Add<Slider>(canvas, "SliderScore");
        GameObject panel = Child(canvas, "Panel");
        foreach (string colour in new[] { "Red", "Blue", "Green", "Orange" })
        {
            Add<Text>(panel, "TextEgg" + colour);
            // The orange button is named ButtonOrang while the other three take the full colour
            // name, and paths have to use it as written.
            GameObject button = Child(panel, colour == "Orange" ? "ButtonOrang" : "Button" + colour);
            button.AddComponent<Button>();
            button.AddComponent<Image>();
            // Host.Click finds HoldButton here as the pointer handler, so pressing this object
            // sets Player.isHold for as long as the click is held.
            button.AddComponent<HoldButton>();
        }
        Add<Button>(canvas, "ButtonHome");
        Add<Button>(canvas, "ButtonRestart");
        Add<Button>(canvas, "ButtonLob").gameObject.AddComponent<Image>();
        Add<Text>(canvas, "TextScoreTarget");
        Add<Text>(canvas, "TextScore");
        GameObject result = Child(canvas, "ResultPanel", false);
        Add<Text>(result, "Text");
        Add<Button>(result, "ButtonRetry");
        Add<Button>(result, "ButtonNextLevel");
        for (int s = 1; s <= 3; s++) Child(result, "star" + s);
        player.slider = ChargeSlider(canvas, "SliderForce");
        player.sliderLob = ChargeSlider(canvas, "SliderLob");
    }

    static Slider ChargeSlider(GameObject canvas, string name)
    {
        // Both charge sliders start hidden, with a range of 1 to 8.
        Slider slider = Add<Slider>(canvas, name, false);
        slider.minValue = 1;
        slider.maxValue = 8;
        return slider;
    }
}

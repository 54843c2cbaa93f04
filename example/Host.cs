using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: boots the game as the Unity player would, then runs frames and reads typed commands.
/// Boot, Click and Wait are public so that the tests drive the same scenes.
/// </summary>
public static class Host
{
    const string Commands = "commands: show | click PATH [SECONDS] [lob] | wait SECONDS | key NAME | score N | quit";

    public static void Main(string[] args)
    {
        Boot(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit") Run(line);
    }

    /// <summary>Starts afresh: prefs from the file (memory only when null), the scenes added, MainMenu loaded and one frame run.</summary>
    public static void Boot(string prefsPath)
    {
        Engine.Reset();
        PlayerPrefs.path = prefsPath;
        Scenes.AddAll();
        SceneManager.LoadScene("MainMenu");
        Engine.Step();
        Engine.Step();
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words[0] == "show") Console.Write(Show());
        else if (words[0] == "click" && words.Length > 1)
            Click(words[1], words.Length > 2 && words[2] != "lob" ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0.1f, words[^1] == "lob");
        else if (words[0] == "wait" && words.Length > 1) Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
        else if (words[0] == "key" && words.Length > 1 && Enum.TryParse(words[1], out KeyCode key)) { Input.PressKey(key); Engine.Step(); }
        else if (words[0] == "score" && words.Length > 1) GameManager.instance.score += int.Parse(words[1]);
        else Console.WriteLine(Commands);
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds / Engine.frameTime); i > 0; i--) Engine.Step();
    }

    /// <summary>
    /// As a finger on the object: a frame with the finger still up (a real press always follows one),
    /// pointer down, held for the given time while frames run, pointer up, then the button's click.
    /// </summary>
    public static void Click(string path, float seconds = 0.1f, bool lob = false)
    {
        GameObject target = Find(path);
        if (target == null)
        {
            Console.WriteLine("no object " + path);
            return;
        }
        Engine.Step();
        var pointer = new PointerEventData();
        foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>()) handler.OnPointerDown(pointer);
        Input.SetMouseButton(0, true);
        Input.SetMouseButton(1, lob);
        Wait(seconds);
        Input.SetMouseButton(0, false);
        Input.SetMouseButton(1, false);
        foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>()) handler.OnPointerUp(pointer);
        Button button = target.GetComponent<Button>();
        if (button != null && button.enabled && target.activeInHierarchy) button.onClick.Invoke();
        else Console.WriteLine(path + " is not interactable");
    }

    /// <summary>An object of the active scene by its path, such as "Canvas/Panel/ButtonRed", or null.</summary>
    public static GameObject Find(string path)
    {
        string[] parts = path.Split('/', 2);
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
            if (root.name == parts[0])
            {
                Transform found = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
                if (found != null) return found.gameObject;
            }
        return null;
    }

    public static string Show()
    {
        var text = new StringBuilder();
        text.Append("scene " + SceneManager.GetActiveScene().name);
        if (GameManager.instance != null) text.Append($"  score {GameManager.instance.score}  highscore {GameManager.instance.Highscore}");
        text.Append("  playing:");
        if (SoundManager.instance != null)
            foreach (Sounds s in SoundManager.instance.sounds) if (s.source.isPlaying) text.Append(" " + s.name);
        text.AppendLine();
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects()) ShowObject(root.transform, root.name, text);
        return text.ToString();
    }

    static void ShowObject(Transform t, string path, StringBuilder text)
    {
        if (!t.gameObject.activeSelf) return;
        text.Append("  " + path);
        if (t.GetComponent<Text>() is Text label) text.Append($"  \"{label.text}\"");
        if (t.GetComponent<Slider>() is Slider slider) text.Append(FormattableString.Invariant($"  slider {slider.value:0.##}/{slider.maxValue:0.##}"));
        if (t.GetComponent<Button>() is Button button) text.Append(button.enabled ? "  enabled" : "  disabled");
        if (t.GetComponent<Image>() is Image image)
            text.Append("  " + (image.color == Color.white ? "white" : image.color == Color.red ? "red" : image.color == Color.grey ? "grey" : image.color.ToString()));
        if (t.GetComponent<Rigidbody>() is Rigidbody body) text.Append($"  at {body.transform.position} moving {body.velocity}");
        text.AppendLine();
        for (int i = 0; i < t.childCount; i++) ShowObject(t.GetChild(i), path + "/" + t.GetChild(i).gameObject.name, text);
    }
}

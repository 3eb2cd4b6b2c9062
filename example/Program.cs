/*
 * Host plays the engine player's role. Start resets Player, hands it the scene list and Build,
 * makes the kept sound object and loads MainMenu, and that Load calls Build. Build makes each
 * scene's objects through Make, which fills public texture and clip fields with placeholders named
 * after them. Main passes each console line to Run, which drives Player with frames, clicks, keys,
 * triggers, messages and prefs. Start must come first, since Load needs Scenes and BuildScene set.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Does the engine player's part: builds the scenes from the game's scripts and runs typed commands.</summary>
public static class Host
{
    /// <summary>
    /// The position in this array is the build index that LoadLevel(int) looks up, so LoadLevel(2)
    /// gives "MainMenu"; Load refuses any name not listed here.
    /// </summary>
    public static readonly string[] SceneNames = { "Loading", "Car Garage", "MainMenu", "Tracks", "Settings", "CarScene", "desrt", "Map3" };

    /// <summary>A fresh player with the kept sound object, in MainMenu.</summary>
    public static void Start()
    {
        // With the invariant culture, float.TryParse in Run reads "0.5" and Show prints decimals
        // with a point, whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Player.Reset();
        Player.Scenes = SceneNames;
        Player.BuildScene = Build;
        GameObject sound = Make("Sound", typeof(Music), typeof(FXSound));
        // Load removes every object not marked kept, so without this the MainMenu load just below
        // would drop Music and FXSound at once.
        UnityEngine.Object.DontDestroyOnLoad(sound);
        Player.Load("MainMenu");
    }

    /// <summary>
    /// Player.Load calls this after the old objects are gone. A scene with no branch here, such as
    /// "Car Garage", builds nothing, and the new components' Start runs only on the next Frame.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine("Scene " + scene);
        if (scene == "MainMenu")
            Make("Menu", typeof(MenuScript));
        if (scene == "Tracks")
            Make("TrackSelect", typeof(TrackSelectMenu));
        if (scene == "Loading")
            Make("Loading", typeof(Loading));
        if (scene == "Settings")
            ((SettingsButton)Make("Settings", typeof(SettingsButton)).Components.First()).ADs = Make("ADs", typeof(AdMob));
        if (scene == "CarScene" || scene == "desrt" || scene == "Map3")
        {
            Make("FinishLine", typeof(FinishLineScript));
            Make("CheckPoint", typeof(CheckPoint));
            // These tags are the strings CheckPoint compares in OnTriggerEnter, and the Collider
            // lets the enter command find each car by its tag.
            Make("PlayerCar", typeof(MyCar), typeof(Collider)).tag = "Player Car";
            Make("AICar1", typeof(AI_Script), typeof(Collider)).tag = "EnemyCar";
            Make("AICar2", typeof(AI_Script1), typeof(Collider)).tag = "EnemyCarr";
            Make("AICar3", typeof(AI_Script2), typeof(Collider)).tag = "EnemyCar2";
            Make("AICar4", typeof(AI_Script3), typeof(Collider)).tag = "EnemyCar3";
            GameObject water1 = Make("Water1", typeof(Renderer), typeof(WaterMovement));
            GameObject water2 = Make("Water2", typeof(Renderer), typeof(WaterMovement));
            // An inactive object's components get no Start or Update from Frame, and
            // FindObjectOfType skips them until SetActive(true) is called.
            water2.SetActive(false);
            ((ChangeWater)Make("Waters", typeof(ChangeWater)).Components.First()).waters = new[] { water1, water2 };
            Make("MiniCamera", typeof(MiniCameraScript));
        }
    }

    /// <summary>An object with these components, every texture and clip field given a blank placeholder named after it.</summary>
    static GameObject Make(string name, params Type[] components)
    {
        GameObject gameObject = new GameObject(name);
        foreach (Type type in components)
        {
            Component component = gameObject.AddComponent(type);
            foreach (FieldInfo field in type.GetFields().Where(f => !f.IsStatic))
            {
                // IsAssignableFrom also matches fields typed Texture, Object or object, so those
                // get a texture too. A field named "bg" gets a 100 by 60 texture named "bg", which
                // is what GUI.Drawn lists.
                if (field.FieldType.IsAssignableFrom(typeof(Texture2D)))
                    field.SetValue(component, new Texture2D(100, 60) { name = field.Name });
                // Only fields of exactly AudioClip match, so FXSound's menuSoundClip plays as
                // "Sound plays menuSoundClip".
                if (field.FieldType == typeof(AudioClip))
                    field.SetValue(component, new AudioClip { name = field.Name });
            }
        }
        return gameObject;
    }

    public static GameObject Find(string name)
    {
        return Player.Objects.FirstOrDefault(o => o.name == name);
    }

    /// <summary>Runs one typed command; a wrong one is told and changes nothing.</summary>
    public static void Run(string line)
    {
        // Runs of spaces are dropped, so "frames   3" works; a blank line gives a null command,
        // which no branch answers.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.FirstOrDefault();
        // n and x are shared by the branches. send tries int, then float, then keeps the word, so
        // "send PlayerCar UpDateLap 3" passes the int 3.
        int n;
        float x, y;
        if (command == "load" && words.Length > 1)
            Player.Load(string.Join(" ", words.Skip(1)));
        else if (command == "frames" && words.Length == 2 && int.TryParse(words[1], out n))
            for (int i = 0; i < n; i++)
                Player.Frame();
        else if (command == "click" && words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
        {
            // Only the GUI pass inside Frame takes the click, so one frame follows; if no control
            // holds the point, the pass clears it anyway.
            Player.Click(x, y);
            Player.Frame();
        }
        else if (command == "key")
        {
            Player.PressKey();
            Player.Frame();
        }
        else if (command == "enter" && words.Length > 2 && Find(words[1]) != null)
        {
            // The tag may hold spaces. "enter CheckPoint Player Car" takes the Collider of the
            // first object tagged "Player Car" and calls OnTriggerEnter on CheckPoint's components
            // at once, with no frame.
            string tag = string.Join(" ", words.Skip(2));
            Collider other = Player.Objects.Where(o => o.tag == tag).SelectMany(o => o.Components).OfType<Collider>().FirstOrDefault();
            if (other == null)
                Console.WriteLine("No object tagged " + tag + " with a collider");
            else
                Player.Trigger(Find(words[1]), other);
        }
        else if (command == "send" && (words.Length == 3 || words.Length == 4) && Find(words[1]) != null)
            Find(words[1]).SendMessage(words[2], words.Length == 3 ? null : int.TryParse(words[3], out n) ? n : float.TryParse(words[3], out x) ? x : words[3]);
        else if (command == "pref" && words.Length > 2 && float.TryParse(words[words.Length - 1], out x))
        {
            // The key is every word between the command and the value, so "pref fxSoundVolume 0.5"
            // sets fxSoundVolume. A whole number goes to SetInt and any other to SetFloat, and
            // GetFloat and GetInt each read back only their own kind.
            string key = string.Join(" ", words.Skip(1).Take(words.Length - 2));
            if (key == "Ads Removed")
                Console.WriteLine("Refused: the purchase flag is set only by a purchase");
            else if (int.TryParse(words[words.Length - 1], out n))
                PlayerPrefs.SetInt(key, n);
            else
                PlayerPrefs.SetFloat(key, x);
        }
        else if (command == "show")
            Show();
        else if (command != null)
            Console.WriteLine("Unknown command or object: " + line + " (load SCENE, frames N, click X Y, key, enter OBJECT TAG, send OBJECT METHOD [VALUE], pref KEY VALUE, show, quit)");
    }

    /// <summary>
    /// Lists public fields and the type's own properties, keeping only int, float, bool and string
    /// values. A null string fails the is test and is left out, and CheckPoint's static flags show
    /// on its component.
    /// </summary>
    static void Show()
    {
        Console.WriteLine("Scene " + Player.LoadedScene + ", time " + Time.time);
        foreach (GameObject gameObject in Player.Objects)
        {
            Console.WriteLine(gameObject.name + " [" + gameObject.tag + "]" + (gameObject.activeSelf ? "" : " (inactive)"));
            foreach (Component component in gameObject.Components)
            {
                var values = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Select(f => new { f.Name, Value = f.GetValue(f.IsStatic ? null : component) })
                    .Concat(component.GetType().GetProperties().Where(p => p.DeclaringType == component.GetType()).Select(p => new { p.Name, Value = p.GetValue(component) }))
                    .Where(v => v.Value is int || v.Value is float || v.Value is bool || v.Value is string)
                    .Select(v => v.Name + "=" + v.Value).ToList();
                Renderer renderer = component as Renderer;
                if (renderer != null)
                    values.Add("offset=" + renderer.material.mainTextureOffset + " scale=" + renderer.material.mainTextureScale + " alpha=" + renderer.material.color.a);
                Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(" ", values));
            }
        }
        Console.WriteLine("Last GUI pass:");
        // GUI.Drawn is cleared at the start of each pass, so this shows only the latest frame's
        // drawing.
        foreach (string control in GUI.Drawn)
            Console.WriteLine("  " + control);
        Console.WriteLine("PlayerPrefs:");
        foreach (var pref in PlayerPrefs.All)
            Console.WriteLine("  " + pref.Key + " = " + pref.Value);
    }
}

public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            Host.Run(line);
    }
}

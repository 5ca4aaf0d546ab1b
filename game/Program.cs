// The start: the host part of the engine. It registers the game's scenes, built in code as their
// scene files would hold them, loads the menu and plays the game by commands typed one a line.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Program
{
    /// <summary>
    /// Register must run before Load(0), since Load calls the scene builder stored under that
    /// index; the load itself starts the menu's scripts before the first command is read.
    /// </summary>
    public static void Main()
    {
        Register();
        Engine.Load(0);
        string line;
        // Reading stops at end of input or once a frame sets Engine.quit, so lines after a
        // quitting command are never read: with the input click quit then click start, the scene
        // stays 0.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// The keys are the build indexes that LoadScene and the scripts' numberScene fields name; the
    /// tests call this before each test, after restoring the static fields.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[0] = Menu;
        Engine.scenes[1] = PuzzleLevel;
        Engine.scenes[2] = Neverland;
    }

    static void Menu()
    {
        // Each numberScene must be a key given in Register: 1 is the puzzle level, 2 is Neverland.
        Make("start").AddComponent<Game_Start>().numberScene = 1;
        Make("neverland").AddComponent<To_Neverland>().numberScene = 2;
        Make("quit").AddComponent<Game_Quit>();
    }

    static void PuzzleLevel()
    {
        Player();
        GameObject tile;
        // Tiles are painted so that they carry a Renderer whose colour the tests read, and each
        // tile script gets its own object; row A lies at z = 10 and row B at z = 12, six tiles
        // each from x = -5 to 5 in steps of 2.
        tile = Paint("case_a_1", -5f, 0f, 10f); tile.AddComponent<Case_A_1>().case_A_1 = tile;
        tile = Paint("case_a_2", -3f, 0f, 10f); tile.AddComponent<Case_A_2>().case_A_2 = tile;
        tile = Paint("case_a_3", -1f, 0f, 10f); tile.AddComponent<Case_A_3>().case_A_3 = tile;
        tile = Paint("case_a_4", 1f, 0f, 10f); tile.AddComponent<Case_A_4>().case_A_4 = tile;
        tile = Paint("case_a_5", 3f, 0f, 10f); tile.AddComponent<Case_A_5>().case_A_5 = tile;
        tile = Paint("case_a_6", 5f, 0f, 10f); tile.AddComponent<Case_A_6>().case_A_6 = tile;
        tile = Paint("case_b_1", -5f, 0f, 12f); tile.AddComponent<Case_B_1>().case_B_1 = tile;
        tile = Paint("case_b_2", -3f, 0f, 12f); tile.AddComponent<Case_B_2>().case_B_2 = tile;
        tile = Paint("case_b_3", -1f, 0f, 12f); tile.AddComponent<Case_B_3>().case_B_3 = tile;
        tile = Paint("case_b_4", 1f, 0f, 12f); tile.AddComponent<Case_B_4>().case_B_4 = tile;
        tile = Paint("case_b_5", 3f, 0f, 12f); tile.AddComponent<Case_B_5>().case_B_5 = tile;
        tile = Paint("case_b_6", 5f, 0f, 12f); tile.AddComponent<Case_B_6>().case_B_6 = tile;
        // The pads are painted too, since the tests read their colour: red, and green once the row
        // is solved.
        tile = Paint("pad_1", -7f, 1f, 14f); tile.AddComponent<Signal_light_1>().Pad = tile;
        tile = Paint("pad_2", 7f, 1f, 14f); tile.AddComponent<Signal_light_2>().Pad = tile;
        // The cage is kept in a local so that its script can get its own object; the tests show it
        // gone once both pads are green.
        GameObject cage = Make("cage", 0f, 0f, 16f);
        cage.AddComponent<Exit_open>().Cage = cage;
        Make("water", 0f, 0f, 4f).AddComponent<Water>();
        Make("ground", 0f, 0f, 7f).AddComponent<Groundtrigger>();
        Make("door", 0f, 0f, 18f).AddComponent<Scene_1_to_2>().numberScene = 2;
    }

    static void Neverland()
    {
        // The flashlight that Player returns is handed to the dark zone's script further down.
        GameObject flashlight = Player();
        Run_trigger run = Make("run", 0f, 0f, 5f).AddComponent<Run_trigger>();
        run.die_trigger_1 = Make("kill_1", -3f, 0f, 20f);
        run.die_trigger_1.AddComponent<Kill_trigger>().numberScene = 2;
        run.die_trigger_2 = Make("kill_2", 3f, 0f, 20f);
        run.die_trigger_2.AddComponent<Kill_trigger>().numberScene = 2;
        // The chaser gets the end point's Transform; the tests show it stepping to z = 30 and
        // stopping there.
        Make("chaser", 0f, 0f, -10f).AddComponent<Catch_trigger>().EndPoint = Make("end", 0f, 0f, 30f).transform;
        Monster_trigger monster = Make("monster_zone", 0f, 0f, 40f).AddComponent<Monster_trigger>();
        monster.monster = Make("monster", 0f, 0f, 50f);
        monster.DirectionalLight = Make("sun", 0f, 30f, 0f);
        monster.DirectionalLight.AddComponent<Light>();
        Make("dark", 0f, 0f, 60f).AddComponent<Light_off_trigger>().flashlight = flashlight;
        // The drop is a template for the rain; the tests find its copies under the name
        // drop(Clone).
        Make("rain", 19f, 15.5f, 40f).AddComponent<Rain>().obj_1 = Make("drop", 19f, 15.5f, -50f);
        Make("pass", 0f, 0f, 90f).AddComponent<You_shell_not_pass>().wall = Make("wall", 0f, 0f, 95f);
        Make("finish", 0f, 0f, 124f).AddComponent<finish_scr>();
    }

    // The player of both levels; it returns the flashlight that the player holds.
    static GameObject Player()
    {
        GameObject player = new GameObject("player");
        player.tag = "MainCamera";
        // The CharacterController is also a Collider, so enter passes it as the player's collider,
        // and its Move keeps the player on the floor at y = 0.
        player.AddComponent<CharacterController>();
        player.AddComponent<Controller>().clampAngle = new Vector2(60f, 60f);
        MouseLock mouseLock = player.AddComponent<MouseLock>();
        // The texture is named aim so that the GUI list reports it; the tests expect it drawn 20
        // by 20 at (630, 350), the centre of the 1280 by 720 screen.
        mouseLock.aim = new Texture2D(20, 20);
        mouseLock.aim.name = "aim";
        mouseLock.x = 20f;
        mouseLock.y = 20f;
        player.AddComponent<Go_to_Menu>().numberScene = 0;
        GameObject flashlight = new GameObject("flashlight");
        flashlight.transform.parent = player.transform;
        flashlight.AddComponent<Light>();
        flashlight.AddComponent<Flashlight>();
        return flashlight;
    }

    /// <summary>
    /// Every object made here gets a plain Collider, so any of them can be the entering object of
    /// an enter command; the GameObject constructor itself adds it to Engine.objects.
    /// </summary>
    static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, z);
        obj.AddComponent<Collider>();
        return obj;
    }

    /// <summary>
    /// Only painted objects have a Renderer, and Show prints a colour only for those.
    /// </summary>
    static GameObject Paint(string name, float x, float y, float z)
    {
        GameObject obj = Make(name, x, y, z);
        obj.AddComponent<Renderer>();
        return obj;
    }

    /// <summary>
    /// Words split on spaces and tabs with empty entries dropped, so a blank line does nothing;
    /// each input error is raised as FormatException and caught below, so a bad line is reported on
    /// standard error and the next line still runs.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            switch (words[0])
            {
                case "click":
                    Frames(1, "OnMouseDown", Find(Word(words, 1)), null);
                    break;
                case "key":
                    KeyCode key;
                    // TryParse alone would accept a number such as 99 as a KeyCode; IsDefined
                    // rejects values the enum does not name, and parsing is case-sensitive, so
                    // escape is refused.
                    if (!Enum.TryParse(Word(words, 1), out key) || !Enum.IsDefined(typeof(KeyCode), key))
                    {
                        throw new FormatException("no key " + words[1]);
                    }
                    // The key is held for the given number of frames (1 by default, a fraction
                    // truncated), then released for one more frame, in which GetKeyUp sees it in
                    // lastKeys but no longer in keys.
                    Input.keys.Add(key);
                    Frames(words.Length > 2 ? (int)Number(words, 2) : 1);
                    Input.keys.Clear();
                    Frames(1);
                    break;
                case "mouse":
                    // The move lasts one frame and is then zeroed, so each mouse line turns the
                    // view once.
                    Input.mouse = new Vector2(Number(words, 1), Number(words, 2));
                    Frames(1);
                    Input.mouse = new Vector2(0f, 0f);
                    break;
                case "enter":
                    GameObject zone = Find(Word(words, 1));
                    // The second word defaults to player.
                    GameObject other = Find(words.Length > 2 ? words[2] : "player");
                    Collider collider = other.GetComponent<Collider>();
                    if (collider == null)
                    {
                        throw new FormatException(other.name + " has no collider");
                    }
                    // Frame sends OnTriggerEnter only to the zone's scripts, and only if the zone
                    // is active and still loaded.
                    Frames(1, "OnTriggerEnter", zone, collider);
                    break;
                case "wait":
                    Frames((int)Number(words, 1));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    throw new FormatException("no command " + words[0]);
            }
        }
        catch (FormatException e)
        {
            Console.Error.WriteLine(line + ": " + e.Message);
        }
    }

    // Frames until the count is reached or the game has quit.
    static void Frames(int count, string message = null, GameObject target = null, object argument = null)
    {
        // The quit check lets a long wait end at the frame that quits.
        for (int i = 0; i < count && !Engine.quit; i++)
        {
            Engine.Frame(message, target, argument);
        }
    }

    static string Word(string[] words, int index)
    {
        // A missing word is a FormatException so that Run reports it like any other bad line.
        if (index >= words.Length)
        {
            throw new FormatException("a word is missing");
        }
        return words[index];
    }

    static float Number(string[] words, int index)
    {
        return float.Parse(Word(words, index));
    }

    static GameObject Find(string name)
    {
        // With duplicate names the first object in load order is found; a missing one is a
        // FormatException, unlike the tests' Find, which returns null.
        GameObject found = Engine.objects.Find(obj => obj.name == name);
        if (found == null)
        {
            throw new FormatException("no object " + name);
        }
        return found;
    }

    static void Show()
    {
        // GUI.drawn holds only what the last frame drew, since Frame clears it first.
        Console.WriteLine("scene " + Engine.scene + ", cursor " + Cursor.lockState + ", visible " + Cursor.visible);
        foreach (string drawn in GUI.drawn)
        {
            Console.WriteLine("drawn " + drawn);
        }
        foreach (GameObject obj in Engine.objects)
        {
            // The parent's name is inserted right after the object's name, and colour and light
            // state are appended only when those components exist.
            List<string> parts = new List<string> { obj.name, obj.activeSelf ? "active" : "inactive", obj.transform.position.ToString(), obj.transform.rotation.ToString() };
            if (obj.transform.parent != null)
            {
                parts.Insert(1, "in " + obj.transform.parent.gameObject.name);
            }
            Renderer renderer = obj.GetComponent<Renderer>();
            if (renderer != null)
            {
                parts.Add(renderer.material.color.ToString());
            }
            Light light = obj.GetComponent<Light>();
            if (light != null)
            {
                parts.Add(light.enabled ? "light on" : "light off");
            }
            Console.WriteLine(string.Join(" ", parts));
        }
    }
}

// The host: plays Unity's part for the game's scripts. It builds the scenes, runs frames at
// about 60 a second of real time, and carries out typed commands (clicks, mouse, keys, the
// physics engine's contacts) between frames.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// The usage text; Program prints it at start-up, and Execute appends it to every
    /// unknown-command error.
    /// </summary>
    public const string Commands = "commands: call <object> <Script>.<method> [argument] | mouse <x> <y> down|up | drag <x1> <y1> <x2> <y2> | key escape | frames <n> | wait <ms> | hit <object> <object> | move <object> <x> <y> | show";

    /// <summary>
    /// The frame budget: 16 ms gives about 62 frames a second. A frame that runs longer is not made
    /// up by a shorter one later.
    /// </summary>
    private const int FrameMs = 16;

    public Host()
    {
        // Scenes.Build is handed to the engine as its scene builder before Start loads any scene.
        Engine.SceneBuilder = Scenes.Build;
    }

    public void Start(string scene = Scenes.First)
    {
        Application.LoadLevel(scene);
        // One frame right after the load, so the first scene's scripts have started before the
        // first command arrives.
        Frame();
    }

    // one frame, paced to real time; a scene just loaded gets its first frame too, so that its
    // scripts have started before the next command
    public void Frame()
    {
        Stopwatch sw = Stopwatch.StartNew();
        Engine.RunFrame();
        if (Engine.SceneLoaded)
        {
            // The extra frame is recursive, and a script that loads yet another scene there
            // recurses again. The inner frame paces itself, so on return the outer elapsed time is
            // already at least 16 ms and the outer frame does not sleep.
            Frame();
        }
        // Example: a frame that takes 5 ms sleeps 11. One that takes 20 ms gets a negative rest
        // and is not slept.
        int rest = FrameMs - (int)sw.ElapsedMilliseconds;
        if (rest > 0)
        {
            Thread.Sleep(rest);
        }
    }

    public string Execute(string line)
    {
        // Runs of spaces or tabs count as one separator. A blank line gives an empty answer and
        // runs no frame.
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return "";
        }
        try
        {
            // The key is the word plus its argument count, so "mouse 0.5 0.5 down" becomes
            // "mouse/3". A right word with the wrong count falls through to the unknown-command
            // error.
            switch (w[0] + "/" + (w.Length - 1))
            {
                case "call/2":
                case "call/3":
                    return Call(Find(w[1]), w[2], w.Length > 3 ? w[3] : null);
                case "mouse/3":
                    if (w[3] != "down" && w[3] != "up")
                    {
                        // A bad mode word leaves the switch and reaches the unknown-command error,
                        // the same as an unknown command.
                        break;
                    }
                    Input.SetMouse(ScreenPoint(w[1], w[2]), w[3] == "down");
                    Frame();
                    return "ok";
                case "drag/4":
                    // Press at the start point, move there while held, then release at the end
                    // point. Each step gets its own frame, so scripts see the press, the move and
                    // the release in separate frames.
                    Input.SetMouse(ScreenPoint(w[1], w[2]), true);
                    Frame();
                    Input.SetMouse(ScreenPoint(w[3], w[4]), true);
                    Frame();
                    Input.SetMouse(ScreenPoint(w[3], w[4]), false);
                    Frame();
                    return "ok";
                case "key/1":
                    if (w[1] != "escape")
                    {
                        break;
                    }
                    Input.PressKey(KeyCode.Escape);
                    Frame();
                    return "ok";
                case "frames/1":
                    // A count of zero or less runs no frame. A count that is not a number throws
                    // FormatException, which is caught below and answered as an error.
                    for (int i = int.Parse(w[1]); i > 0; i--)
                    {
                        Frame();
                    }
                    return "ok";
                case "wait/1":
                    Stopwatch sw = Stopwatch.StartNew();
                    int ms = int.Parse(w[1]);
                    // Whole frames run until the time has passed, and each takes at least 16 ms.
                    // So "wait 0" runs no frame, and "wait 20" runs two, ending near 32 ms.
                    while (sw.ElapsedMilliseconds < ms)
                    {
                        Frame();
                    }
                    return "ok";
                case "hit/2":
                    Engine.ReportContact(Find(w[1]), Find(w[2]));
                    Frame();
                    return "ok";
                case "move/3":
                    // The screen point has z 0, so ScreenToWorldPoint gives a point in the
                    // camera's plane. Scenes places the camera at z -10, and zeroing z moves the
                    // object back onto the z 0 plane.
                    Vector3 p = Camera.main.ScreenToWorldPoint(ScreenPoint(w[2], w[3]));
                    p.z = 0;
                    Find(w[1]).transform.position = p;
                    Frame();
                    return "ok";
                case "show/0":
                    return Show();
            }
            return "error: unknown command: " + line + " (" + Commands + ")";
        }
        catch (Exception e)
        {
            // Reflection's Invoke wraps a script's exception in another one, so the inner message,
            // when there is one, is the script's own.
            return "error: " + (e.InnerException ?? e).Message;
        }
    }

    private static Vector3 ScreenPoint(string x, string y)
    {
        // Coordinates are fractions of the screen: "0.5 0.25" on an 800 by 600 screen gives (400,
        // 150). The invariant culture makes "." the decimal point on any locale.
        return new Vector3(float.Parse(x, CultureInfo.InvariantCulture) * Screen.width, float.Parse(y, CultureInfo.InvariantCulture) * Screen.height, 0);
    }

    /// <summary>
    /// GameObject.Find by name is tried first. Otherwise the first active object whose
    /// SpriteRenderer's sprite has that name is taken. When neither finds one, the
    /// ArgumentException ends up as Execute's error answer.
    /// </summary>
    private static GameObject Find(string name)
    {
        // an item is found by its sprite's name
        GameObject go = GameObject.Find(name) ?? Engine.Objects().FirstOrDefault(o => o.activeInHierarchy && o.GetComponent<SpriteRenderer>() != null && o.GetComponent<SpriteRenderer>().sprite.name == name);
        if (go == null)
        {
            throw new ArgumentException("no active object " + name);
        }
        return go;
    }

    // what a UI button's onClick does: a public method of one of the object's scripts
    private string Call(GameObject go, string target, string argument)
    {
        // The target has the form Script.method, and the script is matched by its type's simple
        // name. Example: "call EditorMenu EditorMenu.HandleHealthClick 3".
        string[] parts = target.Split('.');
        Component script = go.GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == parts[0]);
        if (script == null || parts.Length != 2)
        {
            throw new ArgumentException(go.name + " has no script " + parts[0]);
        }
        // The first public method with that name and with no parameter, or one parameter when an
        // argument is given, is used. Overloads with the same count are not told apart.
        MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == parts[1] && x.GetParameters().Length == (argument == null ? 0 : 1));
        if (m == null)
        {
            throw new ArgumentException(parts[0] + " has no method " + parts[1] + " taking " + (argument == null ? "no argument" : "one argument"));
        }
        object[] args = null;
        if (argument != null)
        {
            Type t = m.GetParameters()[0].ParameterType;
            // An enum argument must match a member name exactly, because Enum.Parse is
            // case-sensitive here. Any other type is converted in the invariant culture, so "3"
            // becomes the int 3.
            args = new[] { t.IsEnum ? Enum.Parse(t, argument) : Convert.ChangeType(argument, t, CultureInfo.InvariantCulture) };
        }
        m.Invoke(script, args);
        // A frame after the call lets its effects, such as a scene load, happen before the answer
        // is given.
        Frame();
        return "ok";
    }

    public string Show()
    {
        StringBuilder sb = new StringBuilder();
        // The looping AudioSource on the "Audio" object is the sound track, because Audio sets
        // loop only on its track source.
        AudioSource track = GameObject.Find("Audio") == null ? null : GameObject.Find("Audio").GetComponents<AudioSource>().FirstOrDefault(a => a.loop);
        sb.AppendLine("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale + ", sound " +
            (track != null && track.isPlaying ? track.clip.name + (track.mute ? " (muted)" : "") : "none"));
        // Identical descriptions are merged into one line with "xN". GroupBy keeps the order in
        // which each description first appeared.
        foreach (IGrouping<string, string> g in Engine.Objects().Where(o => o.activeInHierarchy).Select(Describe).GroupBy(d => d))
        {
            sb.AppendLine("  " + g.Key + (g.Count() > 1 ? " x" + g.Count() : ""));
        }
        SaveObject save = SaveFile.GetInstance().SaveObj;
        if (save != null)
        {
            // Each score becomes one character: locked gives "x", and any other value gives its
            // number less one. So [One, Three, locked] prints "13x".
            sb.AppendLine("scores " + string.Concat(save.Scores.Select(s => s == LevelScore.locked ? "x" : ((int)s - 1).ToString())) +
                " (x locked, else stars)");
            sb.Append("lines " + save.LineStock + ", slow motion " + save.PowerUpSlowMotion + ", freeze " + save.PowerUpFreeze + ", enlarge " + save.PowerupEnlarge);
        }
        if (Application.openedURL != null)
        {
            sb.Append("\nopened " + Application.openedURL);
        }
        if (Application.quitRequested)
        {
            sb.Append("\nthe game asked to quit");
        }
        // TrimEnd drops the newline left by the last AppendLine when there is no save data.
        return sb.ToString().TrimEnd();
    }

    /// <summary>
    /// Each found component adds to the name. An object with both an Image and a SpriteRenderer
    /// lists two sprites.
    /// </summary>
    private static string Describe(GameObject go)
    {
        string d = go.name;
        if (go.GetComponent<Text>() != null)
        {
            d += " text \"" + go.GetComponent<Text>().text + "\"";
        }
        if (go.GetComponent<Image>() != null && go.GetComponent<Image>().sprite != null)
        {
            d += " sprite " + go.GetComponent<Image>().sprite.name;
        }
        if (go.GetComponent<SpriteRenderer>() != null)
        {
            d += " sprite " + go.GetComponent<SpriteRenderer>().sprite.name;
        }
        if (go.GetComponent<Rigidbody2D>() != null)
        {
            Vector3 p = Camera.main.WorldToScreenPoint(go.transform.position);
            // Only physics bodies get a position, given as screen fractions with up to three
            // decimals, for example "ball at 0.5 0.25". This matches the units that mouse and move
            // take.
            d += string.Format(CultureInfo.InvariantCulture, " at {0:0.###} {1:0.###}", p.x / Screen.width, p.y / Screen.height);
        }
        if (go.GetComponent<ParticleSystem>() != null && go.GetComponent<ParticleSystem>().isPlaying)
        {
            d += " playing";
        }
        return d;
    }
}

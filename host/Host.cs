/*
 * Turns typed lines into the player's actions on the running scenes. Start fills the build list
 * once and loads scene 0. Each Execute call splits one line on spaces and picks a command by its
 * first word and word count, and it looks up objects by name among active ones only. Commands that
 * act on the scene end with one Engine.Frame unless the game has quit, so Start, Update, timers
 * and any requested scene load run before the next line is read. wait runs its own frames, and
 * show only prints the live tree.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game's scripts: the build list of scenes, the frame loop, and the
/// player's typed input in place of taps, clicks, keys and physics contacts.
/// </summary>
public static class Host
{
    /// <summary>Loads the Menu scene, build index 0, and runs its first frame.</summary>
    public static void Start()
    {
        // Filled only when empty, so a second Start does not add the scenes twice; Menu must stay
        // first because Load(0) follows.
        if (Engine.buildList.Count == 0)
        {
            Engine.buildList.Add(("Menu", Scenes.Menu));
            Engine.buildList.Add(("Practice", Scenes.Practice));
            Engine.buildList.Add(("Game", Scenes.Game));
        }
        Engine.quit = false;
        Engine.Load(0);
        Engine.Frame();
    }

    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "call" when words.Length >= 3:
                Call(Named(words[1]), words[2], words.Skip(3).FirstOrDefault());
                break;
            case "toggle" when words.Length == 2:
                Toggle toggle = Named(words[1])?.GetComponent<Toggle>();
                if (toggle != null) toggle.isOn = !toggle.isOn;
                break;
            case "click" when words.Length == 3:
                // Parsed with the invariant culture, so "400.5 240" means the same on every
                // locale; the click is seen by the next Frame, which then clears it.
                Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            // The key name is matched case-insensitively. It is held during this Frame and,
            // because Frame moves held into released, is reported by GetKeyUp during the shared
            // Frame below.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], true, out KeyCode key):
                Engine.Press(key);
                Engine.Frame();
                break;
            case "touch" when words.Length == 3:
            case "leave" when words.Length == 3:
                Contact(Named(words[1]), Named(words[2]), words[0] == "touch");
                break;
            case "wait" when words.Length == 2:
                // Seconds become frames at FrameStep 0.02, so "wait 1" runs 50 frames; the loop
                // stops early once a script quits.
                for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameStep); n > 0 && !Engine.quit; n--) Engine.Frame();
                return;
            case "show" when words.Length == 1:
                Console.WriteLine("Scene: " + Engine.buildList[Engine.sceneIndex].name);
                foreach (GameObject g in Engine.Roots()) Show(g.transform, 1);
                return;
            default:
                Console.WriteLine("Commands: call OBJECT METHOD [ARG], toggle OBJECT, click X Y, key KEY, touch OBJECT OTHER, leave OBJECT OTHER, wait SECONDS, show");
                return;
        }
        if (!Engine.quit) Engine.Frame();
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so a name inside a hidden panel prints this
    /// message and gives null, which every caller skips.
    /// </summary>
    private static GameObject Named(string name)
    {
        GameObject g = GameObject.Find(name);
        if (g == null) Console.WriteLine("No active object named " + name);
        return g;
    }

    /// <summary>A UI button or event: a public method with no argument or one int or bool.</summary>
    private static void Call(GameObject target, string method, string arg)
    {
        if (target == null) return;
        // "true" or "false" is passed as a bool, and anything else is parsed as an int: "call X M
        // 3" looks for a public M(int) and passes 3.
        object[] args = arg == null ? new object[0] : new[] { bool.TryParse(arg, out bool b) ? (object)b : int.Parse(arg) };
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            // Parameter types must match exactly and only public methods are seen; the first
            // script on the object that has one runs it.
            MethodInfo m = script.GetType().GetMethod(method, args.Select(a => a.GetType()).ToArray());
            if (m != null)
            {
                m.Invoke(script, args);
                return;
            }
        }
        Console.WriteLine("No public method " + method + " on " + target.name);
    }

    /// <summary>The physics engine's contact reports.</summary>
    private static void Contact(GameObject a, GameObject b, bool enter)
    {
        if (a == null || b == null) return;
        Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
        // Only the first object's trigger flag decides: "touch Goal X" gives Goal's scripts
        // OnTriggerEnter with X's collider, while with a non-trigger first object touch sends
        // OnCollisionEnter both ways and leave sends nothing.
        if (ca.isTrigger) Engine.SendAll(a, enter ? "OnTriggerEnter" : "OnTriggerExit", cb);
        else if (enter)
        {
            Engine.SendAll(a, "OnCollisionEnter", new Collision { collider = cb });
            Engine.SendAll(b, "OnCollisionEnter", new Collision { collider = ca });
        }
    }

    private static void Show(Transform t, int depth)
    {
        GameObject g = t.gameObject;
        if (!g.activeSelf) return;
        string line = new string(' ', depth * 2) + g.name;
        if (g.GetComponent<Text>() is Text text) line += " \"" + text.text + "\"";
        if (g.GetComponent<Toggle>() is Toggle toggle) line += toggle.isOn ? " [on]" : " [off]";
        if (g.GetComponent<Button>() is Button button && !button.interactable) line += " (not interactable)";
        if (g.GetComponent<Image>() is Image image) line += " <" + (image.sprite == null ? "no sprite" : image.sprite.name) + (image.color.Equals(Color.white) ? "" : ", " + image.color) + ">";
        if (g.GetComponent<Rigidbody>() is Rigidbody body) line += " at " + t.position + " moving " + body.velocity;
        // Only the first renderer is looked at: a trail shows as "trail on" when enabled, and any
        // other renderer prints its material, the _MainTex texture if set and the colour if not
        // white.
        if (g.GetComponent<Renderer>() is TrailRenderer trail) line += trail.enabled ? " trail on" : "";
        else if (g.GetComponent<Renderer>()?.material is Material m)
            line += " <" + m.name + (m.GetTexture("_MainTex") is Texture tex ? ", " + tex.name : "") + (m.color.Equals(Color.white) ? "" : ", " + m.color) + ">";
        if (g.GetComponent<FollowBallArrow>() != null) line += " facing " + t.forward;
        if (g.GetComponent<VehicleCamera>() is VehicleCamera view) line += " distance " + Number(view.distance) + ", height " + Number(view.height);
        if (g.GetComponent<Camera>() is Camera camera && camera.fieldOfView != 60) line += " field of view " + Number(camera.fieldOfView);
        if (g.GetComponent<RCC_CarControllerV3>() is RCC_CarControllerV3 car) line += " torque " + Number(car.engineTorque) + ", max speed " + Number(car.maxspeed);
        Console.WriteLine(line);
        foreach (Transform child in t) Show(child, depth + 1);
    }

    /// <summary>
    /// At most two decimals, no trailing zeros: 1500 prints "1500", 2.456 prints "2.46".
    /// </summary>
    private static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);
}

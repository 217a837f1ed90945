// The host's part: a player's taps as typed commands, and what changed on the screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Snapshot of what Report compares for one object. Each nullable member is null when the
    /// object lacks that component, and sprite is also null when the Image has no sprite. tint is
    /// the Image colour's alpha, and angle is the z rotation only.
    /// </summary>
    record State(bool active, float? alpha, string sprite, float? tint, string text, float? slider, float angle);

    /// <summary>
    /// Last reported state of each object, keyed by reference. Baseline replaces it whole, so
    /// objects no longer in Host.objects drop out.
    /// </summary>
    static Dictionary<GameObject, State> seen = new Dictionary<GameObject, State>();

    static State StateOf(GameObject o)
    {
        return new State(o.activeSelf, o.GetComponent<CanvasGroup>()?.alpha, o.GetComponent<Image>()?.sprite?.name, o.GetComponent<Image>()?.color.a,
            o.GetComponent<Text>()?.text, o.GetComponent<Slider>()?.value, o.transform.eulerAngles.z);
    }

    /// <summary>Takes the screen as it is now as the ground that the next report is measured from.</summary>
    public static void Baseline()
    {
        // Both scene builders call this as their last step, so the objects a scene starts with are
        // not all reported as shown.
        seen = Host.objects.ToDictionary(o => o, StateOf);
    }

    /// <summary>Prints what changed on the screen since the last report.</summary>
    public static void Report()
    {
        foreach (var o in Host.objects)
        {
            var now = StateOf(o);
            // An object missing from seen was created since the last report. Giving it a past
            // state that differs only in active makes it print once as shown (or hidden) and list
            // none of its other properties.
            if (!seen.TryGetValue(o, out var was)) was = now with { active = !now.active };
            if (now.active != was.active) Console.WriteLine((now.active ? "  shown " : "  hidden ") + o.name);
            // A hidden object's other changes go unreported, and the Baseline below absorbs them,
            // so they stay unlisted when it is shown again.
            if (!now.active) continue;
            if (now.alpha != was.alpha)
                Console.WriteLine((now.alpha > was.alpha ? "  faded in " : "  faded out ") + o.name + " (alpha " + now.alpha + ")");
            if (now.sprite != was.sprite) Console.WriteLine("  sprite " + o.name + " = " + (now.sprite ?? "none"));
            if (now.tint != was.tint) Console.WriteLine("  colour " + o.name + " alpha " + now.tint);
            if (now.text != was.text) Console.WriteLine("  text " + o.name + " = \"" + now.text + "\"");
            if (now.slider != was.slider) Console.WriteLine("  slider " + o.name + " = " + now.slider);
            if (now.angle != was.angle) Console.WriteLine("  turned " + o.name + " to " + now.angle + "°");
        }
        Baseline();
    }

    /// <summary>Starts the game as the player would: the loading scene, then GameScene until it settles.</summary>
    public static void Boot()
    {
        Host.LoadScene("LoadingScene");
        // Runs and reports frame by frame until the loading scene has loaded another scene;
        // nothing limits the number of frames.
        while (Host.sceneName == "LoadingScene")
        {
            Host.Frame();
            Report();
        }
        Host.Frame();
        Report();
        Settle();
    }

    // Runs the frames until nothing is pending (30 s of game time at most), reporting whenever no panel is mid-fade,
    // so that each frame of a cut-scene shows.
    static void Settle()
    {
        try
        {
            Host.RunUntilIdle(30, () =>
            {
                // The pattern > 0 and < 1 leaves out 0 and 1 themselves, so a panel fading from 0
                // to 1 over several frames is printed once, at alpha 1, as faded in.
                if (!Host.objects.Any(o => o.activeSelf && o.GetComponent<CanvasGroup>()?.alpha is > 0 and < 1)) Report();
            });
        }
        catch (Exception e)
        {
            // When the exception wraps another, the inner one's message is printed. The Report
            // after the catch still runs, so changes made before the error are shown.
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
        Report();
    }

    /// <summary>Carries out one command line: call OBJECT METHOD [ARG], wait SECONDS, or show.</summary>
    public static void Execute(string line)
    {
        // At most four words, with the fourth keeping the rest of the line, so `call A SetText
        // hello world` gives ARG "hello world"; extra words after wait's number are ignored.
        var words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing, so a command script can carry
        // comments.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "call":
                if (words.Length < 3)
                {
                    Console.WriteLine("usage: call OBJECT METHOD [ARG]");
                    return;
                }
                Call(words[1], words[2], words.Length > 3 ? words[3] : null);
                break;
            case "wait":
                // Parsed with the invariant culture, so 0.5 reads the same under any system
                // locale.
                if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
                {
                    Console.WriteLine("usage: wait SECONDS");
                    return;
                }
                Host.Run(seconds);
                Report();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command " + words[0] + ": use call, wait or show");
                break;
        }
    }

    // A method of that name with at most one parameter, public or not, on the type or a base type.
    static MethodInfo Method(Type type, string name)
    {
        // DeclaredOnly plus the walk up BaseType is what reaches private methods of base classes,
        // which GetMethods on the derived type leaves out. On each type, the first name match with
        // zero or one parameter wins.
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (; type != null; type = type.BaseType)
        {
            var method = type.GetMethods(flags).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            if (method != null) return method;
        }
        return null;
    }

    static void Call(string objectName, string methodName, string arg)
    {
        var target = Host.objects.FirstOrDefault(o => o.name == objectName);
        if (target == null)
        {
            Console.WriteLine("no object named " + objectName);
            return;
        }
        // The GameObject itself is tried before its components, which follow in the order they
        // were added, so `call X SetActive false` reaches GameObject.SetActive with false read as
        // a bool.
        var receivers = new object[] { target }.Concat(target.GetComponents<Component>()).ToList();
        var found = receivers.Select(r => (r, m: Method(r.GetType(), methodName))).FirstOrDefault(p => p.m != null);
        // A property setter is tried only when no receiver has a method of that name. For example,
        // `call NumText01 text 5` finds no text method and reaches Text.set_text with "5".
        if (found.m == null) found = receivers.Select(r => (r, m: Method(r.GetType(), "set_" + methodName))).FirstOrDefault(p => p.m != null);
        if (found.m == null)
        {
            Console.WriteLine("no method " + methodName + " on " + objectName);
            return;
        }
        var parameters = found.m.GetParameters();
        object[] args = null;
        if (parameters.Length == 1)
        {
            if (arg == null)
            {
                Console.WriteLine(methodName + " needs an argument (" + parameters[0].ParameterType.Name + ")");
                return;
            }
            try
            {
                var type = parameters[0].ParameterType;
                // A GameObject parameter takes the first object of that name. First throws when
                // none matches, which lands in the catch and prints the cannot-read line.
                args = new[] { type == typeof(GameObject) ? Host.objects.First(o => o.name == arg)
                    : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture) };
            }
            catch (Exception)
            {
                Console.WriteLine("cannot read " + arg + " as " + parameters[0].ParameterType.Name);
                return;
            }
        }
        try
        {
            var result = found.m.Invoke(found.r, args);
            if (found.m.ReturnType != typeof(void)) Console.WriteLine(result);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("error: " + e.InnerException.Message);
        }
        // Runs after a failed call too, so anything the method changed before throwing is still
        // reported.
        Settle();
    }

    /// <summary>Prints what is on the screen now, and the five inventory slots.</summary>
    public static void Show()
    {
        foreach (var o in Host.objects.Where(o => o.activeSelf))
        {
            var s = StateOf(o);
            // Leaves out fully transparent panels and objects with none of CanvasGroup, Image,
            // Text or Slider, such as the manager objects; an Image without a sprite still counts.
            if (s.alpha == 0 || (s.alpha == null && o.GetComponent<Image>() == null && s.text == null && s.slider == null)) continue;
            var parts = new List<string>();
            if (s.alpha != null) parts.Add("panel alpha " + s.alpha);
            if (s.sprite != null) parts.Add("sprite " + s.sprite);
            if (s.text != null) parts.Add("text \"" + s.text + "\"");
            if (s.slider != null) parts.Add("slider " + s.slider);
            if (s.angle != 0) parts.Add("turned " + s.angle + "°");
            Console.WriteLine("  " + o.name + (parts.Count > 0 ? ": " + string.Join(", ", parts) : ""));
        }
        // FindObjectOfType looks only at active objects, so the slot list is left out when no
        // active ItemManager exists.
        var items = (ItemManager)UnityEngine.Object.FindObjectOfType(typeof(ItemManager));
        if (items == null) return;
        for (int i = 0; i < items.ItemListButton.Length; i++)
        {
            var sprite = items.ItemListButton[i].GetComponent<Image>().sprite;
            // A slot is marked selected when its sprite's name equals what getSelectItemName
            // returns.
            Console.WriteLine("  slot " + i + ": " + (sprite == null ? "empty"
                : sprite.name + (items.getSelectItemName() == sprite.name ? " (selected)" : "")));
        }
    }
}

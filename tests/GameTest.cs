// The tests' ground: each test is a fresh start of the application, driven as the example drives it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        // A new process: the game's static fields as they are at the application's first start.
        typeof(GameManager).TypeInitializer.Invoke(null, null);
        Application.systemLanguage = SystemLanguage.English;
        Application.platform = RuntimePlatform.Android;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Scenes.Register();
    }

    public void Dispose() { Console.SetOut(console); }

    /// <summary>Starts as a saved game holding these items in its slots.</summary>
    protected void Start(params string[] items)
    {
        for (int i = 0; i < items.Length; i++) PlayerPrefs.SetString("item" + i, items[i]);
        Player.Boot();
        Output();
    }

    /// <summary>What was printed since the last look.</summary>
    protected string Output()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    /// <summary>Taps, each as the example's `call OBJECT METHOD [ARG]`; returns what they printed.</summary>
    protected string Tap(params string[] taps)
    {
        foreach (var tap in taps) Player.Execute("call " + tap);
        return Output();
    }

    /// <summary>Taps each dial of a dial puzzle as many times as given.</summary>
    protected void Dial(string method, params int[] counts)
    {
        for (int i = 0; i < counts.Length; i++)
            for (int n = 0; n < counts[i]; n++) Tap("GameManager " + method + " " + i);
    }

    /// <summary>Taps the buttons of a tap-order puzzle in the given order.</summary>
    protected void Order(string method, params int[] order)
    {
        foreach (var button in order) Tap("GameManager " + method + " " + button);
    }

    protected static GameObject Find(string name) { return Host.objects.First(o => o.name == name); }
    protected static bool Active(string name) { return Find(name).activeSelf; }
    protected static float Alpha(string name) { return Find(name).GetComponent<CanvasGroup>().alpha; }
    protected static string Text(string name) { return Find(name).GetComponent<Text>().text; }
    protected static bool Flag(string key) { return PlayerPrefs.GetInt(key) == 1; }
    protected static T Get<T>() where T : UnityEngine.Object { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }

    protected static string[] Slots
    {
        get { return Enumerable.Range(0, 5).Select(i => Find("ItemListButton0" + i).GetComponent<Image>().sprite?.name).ToArray(); }
    }
}

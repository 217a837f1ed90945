// The example: starts the game in the loading scene and reads a player's taps from standard input.
// `dotnet run --project example` starts a game; `dotnet run --project example -- bonus` the bonus stage.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        // The title screen's two choices (not among the sources): a game, or the bonus stage.
        PlayerPrefs.SetInt("BonusGame", args.Contains("bonus") ? 1 : 0);
        Player.Boot();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Player.Execute(line);
        }
        Host.Quit();
    }
}

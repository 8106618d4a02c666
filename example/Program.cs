using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: loads the Start scene with the preferences kept in prefs.txt (or the file named as the
/// first argument), then reads a line at a time: a button's name, G for the key, or "wait SECONDS".
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Engine.Start(args.Length > 0 ? args[0] : "prefs.txt", Scenes.Build, "Start");
        Engine.Frame();
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "")
                continue;
            if (line.StartsWith("wait "))
            {
                Engine.Run(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
            }
            else
            {
                if (line == "G")
                    Engine.Press(KeyCode.G);
                else if (!Scenes.Press(line))
                {
                    Console.WriteLine("No button " + line + " in this scene.");
                    continue;
                }
                Engine.Run(0.5f);
            }
            Print();
        }
    }

    static void Print()
    {
        Console.WriteLine("== " + Engine.Scene);
        foreach (var gameObject in Engine.Objects)
        {
            var text = gameObject.GetComponent<Text>();
            var image = gameObject.GetComponent<Image>();
            if (gameObject.name == "Toast")
                Console.WriteLine("  Toast at y = " + Math.Round(gameObject.transform.localPosition.y));
            else if (gameObject.name == "RateMenu")
                Console.WriteLine("  RateMenu " + (gameObject.active ? "shown" : "hidden"));
            else if (text != null)
                Console.WriteLine("  " + gameObject.name + ": " + text.text);
            else if (image != null)
                Console.WriteLine("  " + gameObject.name + ": " + image.sprite?.name);
        }
    }
}

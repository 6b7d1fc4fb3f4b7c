/*
 * Starts the engine on the build's scenes, printing each scene's name as it loads, then turns
 * every input line into frames until the game quits or input ends. Key and click each run exactly
 * one frame with that input, wait runs a rounded number of fixed frames, and show prints the last
 * frame's draw list. Numbers are read and written in the invariant culture, so the decimal mark is
 * a dot.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player: loads scene 0 and runs the game's frames from commands read one a line, until Quit or the end of
/// the input: wait S, key K, click X Y, show.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.SceneLoaded = scene => Console.WriteLine("scene " + scene);
        Engine.Start(Scenes.All);
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line yields an empty command, which is skipped silently instead of printing
            // the usage text.
            string command = words.Length > 0 ? words[0] : "";
            if (command == "wait" && words.Length == 2 && TryNumber(words[1], out float seconds))
            {
                // Wait 1 runs 1 / 0.02 = 50 frames; the bound is the rounded frame count, and a
                // quit stops it early.
                for (int frame = 0; frame < Math.Round(seconds / Engine.FrameTime) && !Engine.HasQuit; frame++)
                {
                    Engine.Frame();
                }
            }
            else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
            {
                Engine.Frame(key);
            }
            else if (command == "click" && words.Length == 3 && TryNumber(words[1], out float x) && TryNumber(words[2], out float y))
            {
                Engine.Frame(null, new Vector2(x, y));
            }
            else if (command == "show" && words.Length == 1)
            {
                foreach ((string kind, string name, Rect rect) in Engine.Drawn)
                {
                    Console.WriteLine(string.Join(" ", kind, name, Number(rect.x), Number(rect.y), Number(rect.width), Number(rect.height)));
                }
            }
            else if (command != "")
            {
                Console.WriteLine("commands: wait S, key K (" + string.Join(", ", Enum.GetNames<KeyCode>()) + "), click X Y, show");
            }
        }
    }

    static bool TryNumber(string word, out float number)
    {
        return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
    }

    static string Number(float number)
    {
        return number.ToString("0.#", CultureInfo.InvariantCulture);
    }
}

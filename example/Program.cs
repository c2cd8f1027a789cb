// Starts the game at Intro and plays a player's input, a command a line, until it ends:
//   tap X Y                    a tap at that screen point (the screen is 800 by 480)
//   wait S                     S seconds of frames
//   send OBJECT METHOD [NUMBER] a UI or animation event (SendMessage)
//   show                       a line for each active object
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Seeded, so that the same input plays the same round every run.
        UnityEngine.Random.seed = 1;
        Scenes.Register();
        Host.Start("Intro");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (word.Length == 0 ? "" : word[0])
            {
                case "":
                    break;
                case "tap":
                    Host.Tap(Number(word[1]), Number(word[2]));
                    break;
                case "wait":
                    Host.Wait(Number(word[1]));
                    break;
                case "send":
                    GameObject target = GameObject.Find(word[1]);
                    if (target == null)
                        Console.WriteLine("no active object " + word[1]);
                    else
                        target.SendMessage(word[2], word.Length > 3 ? (object)Number(word[3]) : null);
                    break;
                case "show":
                    Host.Objects.ForEach(g => Console.WriteLine(Describe(g)));
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Describe(GameObject gameObject)
    {
        string line = gameObject.name + " " + gameObject.transform.position;
        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        if (sprite != null && sprite.sprite != null)
            line += " sprite=" + sprite.sprite.name;
        UILabel label = gameObject.GetComponent<UILabel>();
        if (label != null)
            line += " text=" + label.text;
        return line;
    }
}

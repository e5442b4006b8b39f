// Plays CircleScript's scene in a console; Ctrl+C quits.
using System;
using UnityEngine;

// Start runs once, before the first frame.
var circle = Program.Scene();
circle.SendMessage("Start");
var clock = System.Diagnostics.Stopwatch.StartNew();
string shown = null;
while (true)
{
    var now = $"{circle.GetComponent<Renderer>().material.color}\n{circle.textbox.GetComponent<TextMesh>().text}\n{circle.textbox2.GetComponent<TextMesh>().text}\n";
    if (now != shown)
        Console.WriteLine(shown = now);
    System.Threading.Thread.Sleep(10);
    // The frame delta is the stopwatch reading minus Time.time, which Frame accumulates, so game
    // time follows wall time: at 1.23 s elapsed and Time.time 1.20, the frame gets 0.03; any key
    // other than Space is read and dropped.
    circle.Frame((float)clock.Elapsed.TotalSeconds - Time.time, Console.KeyAvailable && Console.ReadKey(true).Key == ConsoleKey.Spacebar ? KeyCode.Space : null);
}

public partial class Program
{
    public static CircleScript Scene() => new()
    {
        gameObject = { components = { new Renderer() } },
        textbox = new GameObject { components = { new TextMesh() } },
        textbox2 = new GameObject { components = { new TextMesh() } }
    };
}

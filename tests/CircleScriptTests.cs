/*
 * Drives CircleScript through the stub's Frame, which sets one frame's delta and key and then runs
 * Update and any due coroutines. xUnit builds a new instance for each test, so each test starts
 * from a fresh scene with Start already sent.
 */
using UnityEngine;
using Xunit;

public class CircleScriptTests
{
    CircleScript game = Program.Scene();
    Color circle => game.GetComponent<Renderer>().material.color;
    string text => game.textbox.GetComponent<TextMesh>().text;

    public CircleScriptTests() => game.SendMessage("Start");

    [Fact]
    public void RoundsShowTheTimeAndKeepTheBest()
    {
        Assert.Equal((Color.blue, "Üdv! Space a starthoz!"), (circle, text));
        // 0.756 shows as 0.76, and the best stays 0.5 until the faster 0.25.
        foreach (var (time, shown, best) in new[] { (0.5f, "0.5", "0.5"), (0.756f, "0.76", "0.5"), (0.25f, "0.25", "0.25") })
        {
            game.Frame(0, KeyCode.Space);
            Assert.Equal((Color.red, "Nyomd meg a spacet-t\n ha zöldre vált"), (circle, text));
            game.Frame(8);
            Assert.Equal(Color.green, circle);
            game.Frame(time, KeyCode.Space);
            Assert.Equal((Color.blue, $"Az időd: {shown} másodperc.\n Space az újrakezdéshez!", "Best Time:\n" + best),
                (circle, text, game.textbox2.GetComponent<TextMesh>().text));
        }
    }

    [Fact]
    public void SpaceWhileRedIsAFalseStart()
    {
        game.Frame(0, KeyCode.Space);
        game.Frame(1, KeyCode.Space);
        Assert.Equal((Color.blue, "Várd Ki a Pirosat!"), (circle, text));
        // Staying blue after 8 s shows that the false start stopped the pending turn to green.
        game.Frame(8);
        Assert.Equal(Color.blue, circle);
    }
}

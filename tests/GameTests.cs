/*
 * Runs Host.Main with console input and output redirected and compares the printed status lines,
 * one per input line, with the expected game. Each call starts over, because LoadScene clears the
 * object list and builds the scene again. Random note heights are masked before comparing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Run(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Host.Main();
        // For example, "(10.0, -1.7)" becomes "(10.0, y)".
        return Regex.Replace(output.ToString(), @", -?([0-2]\.\d|3\.0)\)", ", y)"); // y: a height within 3 of 0
    }

    [Fact]
    public void ScoreSoundsGameOverAndRestart()
    {
        Assert.Equal(
            "sound touche\nscore 1, speed 0, game over False, notes (10.0, y)\n" +
            "sound mort\nscore 1, speed 0, game over True, notes (7.5, y)\n" +
            "score 1, speed 0, game over True, notes (5.0, y)\n" +
            "score 0, speed 0, game over False, notes\n" +
            "score 0, speed 10, game over False, notes (10.0, y)\n",
            Run("pass e\nhit\nhit space\nrestart\nspace\n"));

        // Only the bard's layer 3 scores.
        GameObject.objects.Find(o => o.name == "note").SendMessage("OnTriggerEnter2D", new GameObject("Rock").AddComponent<Collider2D>());
        Assert.Equal(0, GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>().Playerscore);
    }

    [Fact]
    public void TenPointsPlayVieOnce()
    {
        // Ten passes bring the score to 10, and the two empty frames after them check that the vie
        // sound plays only once.
        Assert.Single(Regex.Matches(Run("pass\npass\npass\npass\npass\npass\npass\npass\npass\npass\n\n\n"), "sound vie"));
    }

    [Fact]
    public void NotesMoveAndVanishPastDeadzone()
    {
        // Eleven empty lines give eleven frames with no keys. At 2.5 per frame the oldest note
        // goes from -12.5 to -15 and is removed, and its message prints before that frame's score
        // line.
        Assert.EndsWith("notes (-12.5, y) (0.0, y)\nNote détruite\nscore 0, speed 0, game over False, notes (-2.5, y) (10.0, y)\n", Run(new string('\n', 11)));
    }
}

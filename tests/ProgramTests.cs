/*
 * Drives Program.Main with redirected console input and checks its printed lines: the first holds
 * the mass after Start, and each later line reports one stepped input line. Run resets
 * Application.hasQuit first, because static state carries over from one test to the next.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class ProgramTests
{
    static string[] Run(string input)
    {
        // A run that quit leaves hasQuit true, which would make the next run skip its loop.
        UnityEngine.Application.hasQuit = false;
        StringWriter output = new();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        // The final newline leaves an empty last piece, which is why tests slice with [1..^1].
        return output.ToString().Split('\n');
    }

    [Fact]
    public void Start()
    {
        Assert.Equal("mass 1500", Run("")[0]);
    }

    [Fact]
    public void Drive()
    {
        Assert.Equal("torque 10000 steer 20 brake 0 tyre -0.1 20 | ", Run("Vertical=1 Horizontal=0.5")[1]);
    }

    [Fact]
    public void Brake()
    {
        Assert.StartsWith("torque -10000 steer 0 brake 1E+09 ", Run("Vertical=-1\nSpace")[2]);
    }

    [Fact]
    public void PickupsAndFinish()
    {
        string[] texts = { "Score : 1", "Score : 1", "Score : 1", "Score : 2", "Thanks for Play ! :)" };
        Assert.Equal(texts, Run("B1\nB1\nwall\nB2\nF")[1..^1].Select(line => line.Split("| ")[1]));
    }

    [Fact]
    public void Air()
    {
        Assert.Contains("tyre -0.11 ", Run("\nair")[2]);
    }

    [Fact]
    public void Escape()
    {
        // Three pieces: the mass line, the Escape step and the empty tail, so the Vertical line is
        // never stepped.
        Assert.Equal(3, Run("Escape\nVertical=1").Length);
    }
}

/*
 * Runs the ca_replace program in-process by invoking its assembly entry point with argument arrays
 * and capturing console output. Each test writes a text file beside the test binaries, then checks
 * both the printed text and the file's contents.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class ProgramTests
{
    static string Run(params string[] args)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // The arguments go inside an object array because Invoke takes the entry point's
        // parameters as an array; console output stays redirected after Run returns.
        Assembly.Load("ca_replace").EntryPoint.Invoke(null, new object[] { args });
        return output.ToString();
    }

    static string Write(string name, string text)
    {
        var path = AppDomain.CurrentDomain.BaseDirectory + name;
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void ReplacesEveryOccurrence()
    {
        var path = Write("replace.txt", "a old\nold b old\n");
        Assert.Contains("替换完成!", Run("replace.txt", "old", "new"));
        Assert.Equal("a new\nnew b new\n", File.ReadAllText(path));
        // Uses the full path instead of the bare name, and swapping the strings restores the
        // original text.
        Run(path, "new", "old");
        Assert.Equal("a old\nold b old\n", File.ReadAllText(path));
    }

    [Fact]
    public void TooFewArgumentsPrintsUsage()
    {
        var path = Write("usage.txt", "old\n");
        // Two arguments are too few, so usage text prints and the file stays unchanged.
        Assert.Contains("ca_replace.exe 目标文件名", Run("usage.txt", "old"));
        Assert.Equal("old\n", File.ReadAllText(path));
    }
}

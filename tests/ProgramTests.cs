/*
 * Tests the sorter end to end by running the built program through dotnet, then checking its
 * standard output, its exit code and the rewritten file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class ProgramTests
{
    // Runs the built program as its own process, from src/ where Sorter.xslt lies.
    static (string, int) Run(params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        // The path climbs four folders from the test binaries, so it depends on that output
        // layout.
        start.WorkingDirectory = Path.Combine(AppContext.BaseDirectory, "../../../../src");
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "XmlSorter.dll"));
        foreach (var arg in args) start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        // Output is read to the end before waiting, so a full pipe cannot stall the child.
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (output, process.ExitCode);
    }

    [Fact]
    public void NoArgumentPrintsMessageAndFails()
    {
        Assert.Equal((" filename moeten als param gegeven worden\n", 1), Run());
    }

    [Fact]
    public void SortsFileInPlace()
    {
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "<r><z/><b k=\"2\" a=\"1\"><d/><c/></b><!--n--><b/></r>");
        Assert.Equal(("", 0), Run(file));
        // The comment comes first, elements are ordered by name with the two b keeping their
        // order, and attributes and children are sorted too.
        Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<r>\n  <!--n-->\n  <b a=\"1\" k=\"2\">\n"
            + "    <c />\n    <d />\n  </b>\n  <b />\n  <z />\n</r>", File.ReadAllText(file));
    }
}

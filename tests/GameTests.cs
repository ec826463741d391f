using System;
using System.IO;
using Xunit;

// One class: the engine stand-in's state is shared, so these tests run one at a time.
public class GameTests
{
    static string Start(string input)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void TheStartPlaysTypedCommands()
    {
        Assert.Contains("score 1-0", Start("play\nframe\nhit RightGoal\nquit\n"));
    }
}

/*
 * Plays the game through Program the way a typed session does and checks the objects that
 * GameScene holds. The constructor reloads the scene before each test, so every test starts at the
 * menu with no axes held. Run sends commands without printing the state, and Start feeds a whole
 * input to Main and returns what it printed.
 */
using System;
using System.IO;
using Xunit;
using static GameScene;

// One class: the engine stand-in's state is shared, so these tests run one at a time.
public class GameTests
{
    public GameTests() { Program.Load(); }

    static void Run(params string[] commands) { foreach (var c in commands) Program.Command(c); }

    static string Start(string input)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(input));
        Program.Main();
        return output.ToString();
    }

    static void FiveGoals(string goal)
    {
        Run("play");
        for (int i = 0; i < 5; i++) Run("hit " + goal);
        Run("frame");
    }

    [Fact]
    public void TheStartPlaysTypedCommandsUntilQuit()
    {
        Assert.Contains("score 1-0", Start("play\nframe\nhit RightGoal\nquit\n"));
        // After quit the loop stops before reading play, so the menu is never shown hidden.
        var output = Start("quit\nplay\n");
        Assert.Contains("Quitted.", output);
        Assert.DoesNotContain("menu hidden", output);
    }

    [Fact]
    public void PlayServesTheBallRightFromTheMiddleAndNotBefore()
    {
        // Frames before play leave the ball unserved.
        Run("frame 3");
        Assert.Equal(0, score.Body.velocity.x);
        Run("play", "frame 3");
        Assert.False(Menu.activeSelf);
        Assert.Equal("00", score.LeftText.text + score.RightText.text);
        Assert.Equal((10f, 2f), (score.Body.velocity.x, score.Body.velocity.y));
    }

    [Fact]
    public void AxesMoveThePaddlesUpAndDown()
    {
        // Vertical drives the left paddle and Fire1 drives the right; only y changes.
        Run("play", "axis Vertical 1", "frame 5", "axis Fire1 -1", "frame 5");
        Assert.True(LeftPlayer.transform.position.y > 0 && RightPlayer.transform.position.y < 0);
        Assert.Equal((-8f, 8f), (LeftPlayer.transform.position.x, RightPlayer.transform.position.x));
    }

    [Fact]
    public void AGoalScoresAndTheBallIsServedAgain()
    {
        // A RightGoal contact scores for the left player and stops the ball in the middle until
        // the next frame serves it again.
        Run("play", "frame", "hit RightGoal");
        Assert.Equal("1", score.LeftText.text);
        Assert.Equal((0f, 0f), (Ball.transform.position.x, score.Body.velocity.x));
        Run("frame");
        Assert.Equal(10, score.Body.velocity.x);
        Run("hit LeftGoal");
        Assert.Equal("1", score.RightText.text);
    }

    [Fact]
    public void PaddlesAndFencesPushTheBallAndOtherObjectsDoNot()
    {
        // No play comes first, so the ball is still. The GameManager contact changes nothing, a
        // paddle sets bounciness 1 and x velocity -1, and each fence pushes y by one in its own
        // direction.
        Run("hit GameManager");
        Assert.Equal((0.5f, 0f), (score.bouncing.bounciness, score.Body.velocity.x));
        Run("hit RightPlayer");
        Assert.Equal((1f, -1f), (score.bouncing.bounciness, score.Body.velocity.x));
        Run("hit UpFence");
        Assert.Equal(-1, score.Body.velocity.y);
        Run("hit DownFence");
        Assert.Equal(0, score.Body.velocity.y);
    }

    [Fact]
    public void AStrongShotNeedsItsZoneAndItsOwnKey()
    {
        // D before entering Scope and LeftArrow inside Scope do nothing. D in Scope gives 20,
        // LeftArrow in Scope2 gives -20, and D there leaves it at -20.
        Run("key D", "frame", "enter Scope", "key LeftArrow", "frame");
        Assert.Equal(0, score.Body.velocity.x);
        Run("key D", "frame");
        Assert.Equal(20, score.Body.velocity.x);
        Run("exit Scope", "enter Scope2", "key LeftArrow", "frame");
        Assert.Equal(-20, score.Body.velocity.x);
        Run("key D", "frame");
        Assert.Equal(-20, score.Body.velocity.x);
    }

    [Theory]
    [InlineData("LeftGoal", "THE WINNER IS THE 2ND PLAYER")]
    [InlineData("RightGoal", "THE WINNER IS THE 1ST PLAYER")]
    public void FiveGoalsEndTheMatchUntilPlayAgain(string goal, string winner)
    {
        FiveGoals(goal);
        // After game over, a held axis and a frame leave the left paddle at y 0.
        Run("axis Vertical 1", "frame");
        Assert.True(GameOverUI.activeSelf);
        Assert.Equal(winner, score.theWinner.text);
        Assert.Equal(0, LeftPlayer.transform.position.y);
        Run("play", "frame");
        Assert.Equal("00", score.LeftText.text + score.RightText.text);
        Assert.False(GameOverUI.activeSelf);
    }

    [Theory]
    [InlineData("restart")]
    [InlineData("menu")]
    public void GameOverButtonsLoadTheSceneAnew(string button)
    {
        FiveGoals("LeftGoal");
        // Both buttons rebuild the scene, so the static fields point at new objects and the right
        // score reads "0" again.
        Run(button);
        Assert.True(Menu.activeSelf && !GameOverUI.activeSelf);
        Assert.Equal("0", score.RightText.text);
    }

    [Fact]
    public void HowToPlayShowsTheInstructionsUntilBack()
    {
        Run("howto");
        Assert.Equal((false, true, true), (Menu.activeSelf, HowToPlayText.activeSelf, GoBack.activeSelf));
        Run("back");
        Assert.Equal((true, false, false), (Menu.activeSelf, HowToPlayText.activeSelf, GoBack.activeSelf));
    }
}

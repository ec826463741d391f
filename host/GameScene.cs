// Builds in code the scene that Unity's editor would hold: objects, tags and script fields.
using UnityEngine;
using UnityEngine.UI;

public static class GameScene
{
    /// <summary>
    /// Static so Program and the tests reach the built objects directly. Each Build reassigns them,
    /// so after a scene reload they point at the new objects.
    /// </summary>
    public static GameObject Menu, HowToPlayText, GoBack, GameOverUI, Ball, LeftPlayer, RightPlayer;
    public static Play play;
    public static Score score;

    /// <summary>
    /// Runs inside SceneManager.LoadScene, which clears its object list first and sends Start after
    /// this returns. Each new GameObject adds itself to that list, so every object made here
    /// belongs to the loaded scene.
    /// </summary>
    public static void Build()
    {
        Menu = new GameObject("Menu");
        // These start inactive, and GameObject.Find, FindObjectOfType and the host's Frame all
        // skip inactive objects.
        HowToPlayText = new GameObject("HowToPlayText") { activeSelf = false };
        GoBack = new GameObject("GoBack") { activeSelf = false };
        GameOverUI = new GameObject("GameOverUI") { activeSelf = false };
        Ball = new GameObject("Ball");
        LeftPlayer = new GameObject("LeftPlayer") { tag = "Player" };
        RightPlayer = new GameObject("RightPlayer") { tag = "Player" };
        LeftPlayer.transform.position = new Vector3(-8, 0, 0);
        RightPlayer.transform.position = new Vector3(8, 0, 0);
        // No reference to these is kept, but the scene's object list holds them, so the host's
        // hit, enter and exit commands can find them by name.
        foreach (var name in new[] { "UpFence", "DownFence", "LeftGoal", "RightGoal", "Scope", "Scope2" })
            new GameObject(name) { tag = name };

        play = Menu.AddComponent<Play>();
        score = Ball.AddComponent<Score>();
        var ballMovement = Ball.AddComponent<BallMovement>();
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        play.score = score;
        play.GameOverUI = manager.GameOverUI = GameOverUI;
        play.ballmovement = ballMovement;
        play.Menu = Menu;
        manager.play = ballMovement.play = play;

        var howToPlay = Menu.AddComponent<HowToPlay>();
        howToPlay.goBack = GoBack;
        howToPlay.howtoplayText = HowToPlayText;
        howToPlay.Menu = Menu;
        Menu.AddComponent<GameQuitter>();
        var back = GoBack.AddComponent<goBack>();
        back.howtoplayText = HowToPlayText;
        back.Itself = GoBack;
        back.Menu = Menu;
        var toMenu = GameOverUI.AddComponent<quitToMainMenu>();
        toMenu.GameOver = GameOverUI;
        toMenu.Menu = Menu;

        // Score and BallMovement share one body, so a velocity set by either is the one the host's
        // Frame moves the ball by.
        score.Body = ballMovement.Body = Ball.AddComponent<Rigidbody2D>();
        score.bouncing = new PhysicsMaterial2D { bounciness = 0.5f };
        score.LeftText = new GameObject("LeftScore").AddComponent<Text>();
        score.RightText = new GameObject("RightScore").AddComponent<Text>();
        // Both start at "0" so the printed score reads 0-0 before any goal.
        score.LeftText.text = score.RightText.text = "0";
        score.theWinner = GameOverUI.AddComponent<Text>();

        var left = LeftPlayer.AddComponent<LeftPlayerMovement>();
        left.play = play;
        left.Body = LeftPlayer.AddComponent<Rigidbody2D>();
        left.MoveSpeed = 5;
        var right = RightPlayer.AddComponent<RightPlayerMovement>();
        right.play = play;
        right.Body = RightPlayer.AddComponent<Rigidbody2D>();
        right.MoveSpeed = 5;
    }
}

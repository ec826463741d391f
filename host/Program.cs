// The start: loads the scene that GameScene builds, then turns each typed command into the
// player's input, a button click or the ball's contact, and prints the game's state after it.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using static GameScene;

public static class Program
{
    public static void Main()
    {
        Load();
        string line;
        // Quitting is checked before each read, so no line is read after quit. End of input also
        // ends the loop.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
        {
            Command(line);
            Console.WriteLine(State());
        }
    }

    public static void Load()
    {
        // Quitting and the held axes are static and outlive a scene, so they are reset here for
        // each run or test.
        Application.quitting = false;
        Input.axes.Clear();
        // Registering Build lets every LoadScene("Game") rebuild the scene from scratch.
        SceneManager.builders["Game"] = Build;
        SceneManager.LoadScene("Game");
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // This is the second word only when there are exactly two words. Otherwise it is null, so
        // key fails to parse and hit, enter and exit find nothing.
        var name = words.Length == 2 ? words[1] : null;
        switch (words.Length > 0 ? words[0] : "")
        {
            case "play": Click(Menu.activeSelf || GameOverUI.activeSelf, play.play); break;
            case "howto": Click(Menu.activeSelf, Menu.GetComponent<HowToPlay>().howToPlay); break;
            case "back": Click(GoBack.activeSelf, GoBack.GetComponent<goBack>().GoBack); break;
            case "quit": Click(Menu.activeSelf, Menu.GetComponent<GameQuitter>().QuitGame); break;
            case "restart": Click(GameOverUI.activeSelf, UnityEngine.Object.FindObjectOfType<GameManager>().Restart); break;
            case "menu": Click(GameOverUI.activeSelf, GameOverUI.GetComponent<quitToMainMenu>().QuitToMainMenu); break;
            // The command needs three words and a value from -1 to 1, so "axis Vertical 2" falls
            // through to the unknown-command line. The value stays held until it is set again.
            case "axis" when words.Length == 3 && float.TryParse(words[2], out var value) && Math.Abs(value) <= 1:
                Input.axes[words[1]] = value;
                break;
            // The key counts as down only until the end of the next frame.
            case "key" when Enum.TryParse<KeyCode>(name, out var key): Input.keysDown.Add(key); break;
            case "hit": Touch(name, "OnCollisionEnter2D"); break;
            case "enter": Touch(name, "OnTriggerEnter2D"); break;
            case "exit": Touch(name, "OnTriggerExit2D"); break;
            // A bare frame runs one frame and "frame 3" runs three; zero or a negative count runs
            // none.
            case "frame" when int.TryParse(words.Length == 1 ? "1" : name, out var frames):
                for (; frames > 0; frames--) Frame();
                break;
            default: Console.WriteLine($"unknown command: {line}"); break;
        }
    }

    /// <summary>
    /// A hidden button can't be clicked, so its action is skipped.
    /// </summary>
    static void Click(bool shown, Action onClick)
    {
        if (shown) onClick();
        else Console.WriteLine("that button is hidden");
    }

    /// <summary>
    /// Find matches only active objects. The ball's scripts get a contact whose gameObject is the
    /// named object.
    /// </summary>
    static void Touch(string name, string message)
    {
        var other = GameObject.Find(name);
        if (other == null) Console.WriteLine($"the scene holds no {name}");
        else if (message == "OnCollisionEnter2D") Ball.SendMessage(message, new Collision2D { gameObject = other });
        else Ball.SendMessage(message, new Collider2D { gameObject = other });
    }

    // Update on every active object's scripts, then FixedUpdate, then the physics step.
    static void Frame()
    {
        foreach (var message in new[] { "Update", "FixedUpdate" })
            foreach (var o in SceneManager.objects) if (o.activeSelf) o.SendMessage(message);
        foreach (var o in SceneManager.objects)
            if (o.activeSelf && o.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                body.MovePosition(new Vector2(o.transform.position.x + body.velocity.x * Time.deltaTime, o.transform.position.y + body.velocity.y * Time.deltaTime));
        // Keys are cleared after the whole frame, so a key is seen by that frame's Update and
        // FixedUpdate and by no later frame.
        Input.keysDown.Clear();
    }

    static string Shown(GameObject o) => o.activeSelf ? "shown" : "hidden";

    /// <summary>
    /// Prints at most two decimals, so -8 prints as -8. A Vector3 position converts implicitly and
    /// loses z.
    /// </summary>
    static string Xy(Vector2 v) => $"({v.x:0.##}, {v.y:0.##})";

    static string State() =>
        $"menu {Shown(Menu)}, instructions {Shown(HowToPlayText)}, back {Shown(GoBack)}, game over {Shown(GameOverUI)}, "
        + $"started {play.started}, score {score.LeftText.text}-{score.RightText.text}, winner \"{score.theWinner.text}\", "
        + $"ball {Xy(Ball.transform.position)} velocity {Xy(score.Body.velocity)}, "
        + $"paddles {Xy(LeftPlayer.transform.position)} {Xy(RightPlayer.transform.position)}, bounciness {score.bouncing.bounciness}";
}

/*
 * Starts a match: hides the menu and game-over panels, flags play as started, arms the ball's
 * first serve, and zeroes both scores and their labels.
 */
using UnityEngine;

public class Play : MonoBehaviour
{
    public Score score;
    public GameObject GameOverUI;

    public BallMovement ballmovement;
    public GameObject Menu;

    public bool started;


    public void play()
    {
        GameOverUI.SetActive(false);
        Menu.SetActive(false);
        this.started = true;

        ballmovement.FirstMove = true;

        score.counter1 = 0;
        score.counter2 = 0;

        score.LeftText.text = 0.ToString();
        score.RightText.text = 0.ToString();
    }




}

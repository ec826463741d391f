/*
 * Switches game state: reloads the active scene, stops play and shows the game-over panel, or
 * hides the panel again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public Play play;
    public GameObject GameOverUI;
    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void GameOver()
    {
      play.started = false;
      GameOverUI.SetActive(true);
    }
    public void GameStartedAgain()
    {
      // Play resumes only if Play.play() has already set FirstMove.
      play.started = play.ballmovement.FirstMove;
      GameOverUI.SetActive(false);
    }
}

/*
 * Goes back to the main menu by asking GameManager to reload the active scene.
 */
using UnityEngine;

public class quitToMainMenu : MonoBehaviour
{
    public GameObject GameOver;
    public GameObject Menu;

    public void QuitToMainMenu()
    {
        FindObjectOfType<GameManager>().Restart();
    }

}

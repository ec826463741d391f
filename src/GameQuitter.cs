/*
 * Logs a message, then asks the application to quit.
 */
using UnityEngine;

public class GameQuitter : MonoBehaviour
{
    public void QuitGame()
    {
        Debug.Log("Quitted.");
        Application.Quit();
    }

}

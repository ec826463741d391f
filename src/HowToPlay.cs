/*
 * Hides the menu and shows the instructions text with its back button; goBack reverses this.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour
{
    public GameObject goBack;
    public GameObject howtoplayText;
    public GameObject Menu;

    public void howToPlay()
    {
        Menu.SetActive(false);
        howtoplayText.SetActive(true);
        goBack.SetActive(true);
    }

}

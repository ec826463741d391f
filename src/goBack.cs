/*
 * Returns from the instructions screen: shows the menu and hides the back button and the
 * instructions text.
 */
using UnityEngine;

public class goBack : MonoBehaviour
{
    public GameObject howtoplayText;
    public GameObject Itself;
    public GameObject Menu;

    public void GoBack()
    {
        Menu.SetActive(true);
        Itself.SetActive(false);
        howtoplayText.SetActive(false);
    }

}

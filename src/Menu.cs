/*
 * Loads the scene named "Menu" when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour
{
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene("Menu");
    }
}

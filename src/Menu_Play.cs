/*
 * Loads the scene named "Level1" when LoadScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu_Play : MonoBehaviour
{
    public void LoadScene(string sceneName)
    {
        SceneManager.LoadScene("Level1");
    }
}

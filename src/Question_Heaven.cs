/*
 * Switches the game to the scene named Heaven whenever LoadScene runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Question_Heaven : MonoBehaviour
{
    public void LoadScene(string sceneName) {
        SceneManager.LoadScene("Heaven");
    }
}

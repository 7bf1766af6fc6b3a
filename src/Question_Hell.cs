/*
 * LoadScene replaces the current scene with the one its argument names.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Question_Hell : MonoBehaviour
{
    public void LoadScene(string sceneName)
    {

        SceneManager.LoadScene(sceneName);
    }

}

using UnityEngine;

/// <summary>
/// Closes the application when doExitGame is called; in the editor, Application.Quit has no effect.
/// </summary>
public class Menu_Exit : MonoBehaviour
{
    public void doExitGame()
    {
        Application.Quit();
    }
}

using UnityEngine;

public class CrosshairInteractionMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Frees the cursor so menu buttons can be clicked.
        Cursor.lockState = CursorLockMode.None;
    }

    // Update is called once per frame
    void Update()
    {
    }
}

using UnityEngine;

public class CursorScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Makes the pointer visible in this scene.
        Cursor.visible = true;
    }

}

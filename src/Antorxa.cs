using UnityEngine;

public class Antorxa : MonoBehaviour
{
    public AudioSource antorxaSound;

    // Start is called before the first frame update
    void Start()
    {
        // Plays the torch sound once when the object starts; nothing stops it here.
        antorxaSound.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

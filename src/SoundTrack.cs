using UnityEngine;

public class SoundTrack : MonoBehaviour
{
    public AudioSource SoundTrackMusic;
    // Start is called before the first frame update
    void Start()
    {
        // Plays once at scene start. Looping depends on the AudioSource settings.
        SoundTrackMusic.Play();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

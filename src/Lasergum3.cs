using UnityEngine;

public class Lasergum3 : MonoBehaviour
{
    /// <summary>
    /// Shows the third laser once puzzle three is solved.
    /// </summary>
    public Puzzle3Solved _puzz3;
    public GameObject _laser3;
    public AudioSource laser3;
    void Start()
    {
        _laser3.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        // Paused and replayed every frame, so the sound restarts each frame once solved.
        laser3.Pause();
        if(_puzz3.pzl13==true)
        {   
            
            _laser3.SetActive(true);
            laser3.Play();
        }
        
    }
}

using UnityEngine;

public class Lasergum2 : MonoBehaviour
{
    /// <summary>
    /// Shows the second laser once puzzle two is solved.
    /// </summary>
    public Puzzle2Solved _puzz2;
    public GameObject _laser2;
    public AudioSource Solaser2;
    void Start()
    {
        _laser2.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {

        // Started once when solved and left to play on; paused while not solved.
        if(_puzz2.pzl12==true)
        {
            _laser2.SetActive(true);
            if(Solaser2.isPlaying==false) Solaser2.Play();
        }
        else Solaser2.Pause();
        
    }
}

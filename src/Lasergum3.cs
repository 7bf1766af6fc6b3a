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
        // Started once when solved and left to play on; paused while not solved.
        if(_puzz3.pzl13==true)
        {   
            
            _laser3.SetActive(true);
            if(laser3.isPlaying==false) laser3.Play();
        }
        else laser3.Pause();
        
    }
}

using UnityEngine;

public class Lasergum1 : MonoBehaviour
{
    /// <summary>
    /// Shows the first laser once puzzle one is solved.
    /// </summary>
    public Puzzle1Solved _puzz1;
    public GameObject _laser1;
    public AudioSource laser1;

    void Start()
    {
        _laser1.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        // The sound starts once the puzzle is solved and plays on; it pauses while it is not.
        if(_puzz1.pzl11==true)
        {
            _laser1.SetActive(true); 
            if(laser1.isPlaying==false) laser1.Play();
        }
        else laser1.Pause();
        
    }

   
}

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
        // Pausing then playing every frame restarts the sound each frame while solved.
        laser1.Pause();

        if(_puzz1.pzl11==true)
        {
            _laser1.SetActive(true); 
            laser1.Play();
        }
        
    }

   
}

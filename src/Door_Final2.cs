/*
 * Watches Level2_puzzle3_palanca.platformOk and, the first time it is true, opens the door, plays
 * the portal sound and sets levels, which Ascension2 needs before it loads the next scene.
 */
using UnityEngine;

public class Door_Final2 : MonoBehaviour
{
    public Level2_puzzle3_palanca script3;

    public Animator _animator;

    public bool levels;

    private bool hasplayed = false;

    public AudioSource soPortal;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (script3.platformOk == true && hasplayed==false)
        {

            _animator.Play("door");
            soPortal.Play();
            Debug.Log("platformOK");
            levels=true;
            hasplayed=true;

        }
    } 
}

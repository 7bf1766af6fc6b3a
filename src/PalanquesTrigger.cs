using UnityEngine;

public class PalanquesTrigger : MonoBehaviour
{
    public GameObject p0;
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject p7;



    public AudioSource palanques;
    public Animator _animator;

    private bool hasplayed;

    public CrosshairInteraction2 script;

    void Start()
    {
        // The lever sound is paused at start so nothing plays before the lever is used.
        palanques.Pause();

    }
    // Update is called once per frame
    void Update()
    {
        // Once palanca12 is true, this plays "up0" and the sound, then sets hasplayed so they
        // are not restarted on the frames after.
        if(script.palanca12 == true  && !hasplayed)
        {
            _animator.Play("up0");
            palanques.Play();
            hasplayed = true;
            return;
        }

        if (script.palanca12 == true && !hasplayed)
        {
            _animator.Play("down0");
            palanques.Play();

        }


    }
}

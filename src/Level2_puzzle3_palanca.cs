/*
 * Drives the level-two lever for the third puzzle and its platform. When the CrosshairInteraction2
 * component reports pzl32, the lever's appear animation plays. When something is inside this
 * trigger and pzl32_pal is true, the lever switch animation, its sound and then the platform
 * animation and sound each play once. The trigger callbacks only keep the collision flag current,
 * and Update acts on it.
 */
using UnityEngine;

public class Level2_puzzle3_palanca : MonoBehaviour
{
    public GameObject palanca;
    public GameObject player;
    public GameObject platform;


    public bool collision;
    public bool prePuzzleOk;

    public Animator _animatorIn;
    public Animator _animator;
    public Animator _animator2;



    public bool _palancaOk;
    public CrosshairInteraction2 crosshairPalanca;
    public bool platformOk;

    public AudioSource palancaSo;
    public AudioSource soPlatform3;

    private bool hasplayed1;
    private bool hasplayed2;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Any collider entering this trigger counts, not only the player.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        collision = true;
    }
    private void OnTriggerExit(Collider other)
    {
        collision = false;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(crosshairPalanca.pzl32  == true)
        {
            // This call runs on every frame while pzl32 is true, not only on the first one.
            _animatorIn.Play("palanca3_appear");


        }

        if (collision == true)
        {
            if (crosshairPalanca.pzl32_pal == true)
            {
                // hasplayed1 latches after the first pull, so later frames inside the trigger do
                // not replay the switch or its sound.
                if (hasplayed1==false)
                {
                    _animator.Play("Switch_On");
                    // _palancaOk must be set before platform3 is called, because platform3 does
                    // nothing while _palancaOk is false.
                    _palancaOk = true;
                    palancaSo.Play();
                    platform3();
                    hasplayed1 = true;
                }
                
            }
        }

    }
    /// <summary>
    /// Plays the platform animation and sound once, and only after the lever has been switched.
    /// hasplayed2 stops repeat calls from replaying them.
    /// </summary>
    void platform3()
    {
        if (_palancaOk == true)
        {
            if (hasplayed2 == false)
            {
                _animator2.Play("platform3");
                platformOk = true;
                soPlatform3.Play();
                hasplayed2 = true;

            }
            
        }
    }
}

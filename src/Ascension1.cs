using UnityEngine;
using UnityEngine.SceneManagement;

public class Ascension1 : MonoBehaviour
{

    public GameObject player;

   public Animator _animator;
    public Door_final1 script;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering triggers this, not only the player.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        // Only passes after Door_final1 has opened; before that the trigger does nothing.
        if (script.levels == true) {
            _animator.Play("burn");
            // LoadScene replaces the scene at once, so the burn animation is likely cut short.
            SceneManager.LoadScene("Level2");
        }
    }
}

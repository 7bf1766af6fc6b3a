using UnityEngine;
using UnityEngine.SceneManagement;

public class Ascension2 : MonoBehaviour
{

    public GameObject player;

   public Animator _animator;
    public Door_Final2 script;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering counts, not only the player.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        // Waits for Door_Final2 to report its door opened.
        if (script.levels == true) {
            _animator.Play("burn");
            // Loading immediately unloads this object, so the burn animation may barely show.
            SceneManager.LoadScene("Level3");
        }
    }
}

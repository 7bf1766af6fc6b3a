using UnityEngine;
using UnityEngine.SceneManagement;

public class Ascension3 : MonoBehaviour
{

    public GameObject player;

   public Animator _animator;
    public Door_final3 script;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Any collider entering fires this, not only the player.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        // Waits for Door_final3 to set level3 after the typed code is accepted.
        if (script.level3 == true) {
            _animator.Play("burn");
            // The scene change happens in the same frame the burn animation starts.
            SceneManager.LoadScene("Level4");
        }
    }
}

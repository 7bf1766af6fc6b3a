using UnityEngine;
using UnityEngine.SceneManagement;
public class Ascension4 : MonoBehaviour
{
    public GameObject player;

   public Animator _animator;
   public bool isOk = true;
   

    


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
        // isOk defaults to true, so this portal is open unless the inspector clears it.
        if (isOk == true) {
            _animator.Play("burn");
            // Loads the Question scene in the same frame the animation starts.
            SceneManager.LoadScene("Question");
        }
    }
}

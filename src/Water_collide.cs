using UnityEngine;

public class Water_collide : MonoBehaviour
{

    public GameObject player;
    public GameObject ripples;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start so ripples appear only after the first height check.
        ripples.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Ripples show while the player's world Y is at or below 0.36.
        if(player.transform.position.y <= 0.36)
        {
            ripples.SetActive(true);
        }
        else
        {
            ripples.SetActive(false);
        }
        
    }
}

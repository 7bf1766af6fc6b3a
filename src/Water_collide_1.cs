using UnityEngine;

public class Water_collide_1 : MonoBehaviour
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
        // Uses a 0.47 threshold instead of 0.36, for a different water surface height.
        if (player.transform.position.y <= 0.47)
        {
            ripples.SetActive(true);
        }
        else
        {
            ripples.SetActive(false);
        }

    }
}

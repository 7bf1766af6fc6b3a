using UnityEngine;

public class TriggerRockButton : MonoBehaviour
{

    public CrosshairInteraction3 tubeScript;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Any collision sets the flag, not only rocks, and nothing here clears it.
        tubeScript.tube4 = true;
    }
}

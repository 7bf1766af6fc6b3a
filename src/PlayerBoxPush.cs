using UnityEngine;

public class PlayerBoxPush : MonoBehaviour
{
    private float force = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        Rigidbody body = hit.collider.attachedRigidbody;
        if (body != null)
        {
            Vector3 direction = hit.gameObject.transform.position - transform.position;
            // Flattening y makes the push horizontal, so walking into a box never lifts it or
            // presses it down.
            direction.y = 0;
            direction.Normalize();
            // An impulse of 5 along the flat direction is applied at the player's position, not at
            // the contact point.
            body.AddForceAtPosition(direction * force, transform.position, ForceMode.Impulse);
        }
    }
}

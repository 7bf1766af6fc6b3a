/*
 * Lets the player pick up and throw Rock-tagged objects with the left mouse button. With nothing
 * held, a click casts a ray from the mouse through the main camera, reaching 0.5 units. A Rock hit
 * that has a Rigidbody is parented to Holder with gravity off. The next click drops it with
 * gravity restored, gives it a forward push and plays a sound.
 */
using UnityEngine;

public class ThrowRock : MonoBehaviour
{
    public float pickRange = 1f;
    public float moveForce = 5;
    public float throwForce = 50;

    private GameObject pickedObj;
    public GameObject Holder;
    public AudioSource _stone;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (pickedObj == null)
            {
                RaycastHit pickObjHit;

                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out pickObjHit, 0.5f))
                {
                    if (pickObjHit.transform.gameObject.CompareTag("Rock"))
                    {
                        PickUpObject(pickObjHit.transform.gameObject);
                    }
                }
            }

            else
            {
                ThrowObject();
            }
        }
    }
    private void PickUpObject(GameObject pickObj)
    {
        // An object without a Rigidbody is ignored, so pickedObj stays null and the next click
        // tries again.
        if (pickObj.GetComponent<Rigidbody>())
        {
            Rigidbody objRig = pickObj.GetComponent<Rigidbody>();
            objRig.useGravity = false;
            objRig.transform.parent = Holder.transform;
            pickedObj = pickObj;
        }
    }

    private void ThrowObject()
    {
        Rigidbody rigidbodyComponent = pickedObj.GetComponent<Rigidbody>();

        rigidbodyComponent.useGravity = true;
        rigidbodyComponent.AddForce(Holder.transform.forward * throwForce);
        rigidbodyComponent.transform.parent = null;
        pickedObj = null;
        _stone.Play();
    }
}

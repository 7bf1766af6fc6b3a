/*
 * Lets the player pick up and drop objects tagged "Box" with the left mouse button. A click with
 * empty hands casts a ray from the main camera through the mouse position. It holds a hit box that
 * has a Rigidbody by turning off its gravity, raising its drag and parenting it to Holder. A click
 * while holding something drops it, undoing those changes. Both actions play the box sound.
 */
using UnityEngine;

public class PickUpBox : MonoBehaviour
{
    public float pickRange = 1;
    public float moveForce = 5;
    private GameObject pickedObj;
    public Transform Holder;

    public AudioSource _box;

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

                RaycastHit hit;

                // The ray reaches only 0.5 units, so only a box very close to the camera can be
                // picked up.
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 0.5f))
                {
                    
                    if (hit.transform.gameObject.CompareTag("Box"))
                    {
                        PickUpObject(hit.transform.gameObject);
                    }
                }
            }

            else
            {
                DropObject();
            }
        }
    }

    void PickUpObject(GameObject pickObj) 
    {
        // A tagged box without a Rigidbody is not held, and pickedObj stays null.
        if (pickObj.GetComponent<Rigidbody>())
        {
            Rigidbody objRig = pickObj.GetComponent<Rigidbody>();
            objRig.useGravity = false;
            objRig.drag = 10;

            // Parenting to Holder makes the box follow the holder's transform while it is carried.
            objRig.transform.parent = Holder;
            pickedObj = pickObj;

            _box.Play();
        }

    }

    void DropObject()
    {
        // Drop sets gravity back on, drag to 0 and the parent to none, then empties the hand so
        // the next click tries a new pickup.
        Rigidbody objRig = pickedObj.GetComponent<Rigidbody>();
        objRig.useGravity = true;
        objRig.drag = 0;

        objRig.transform.parent = null;
        pickedObj = null;

        _box.Play();
    }
}

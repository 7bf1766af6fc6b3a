using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// Level two answer prompt: locks the player and waits for the correct word.
/// </summary>
public class InputField : MonoBehaviour
{

    public CrosshairInteraction2 script;
    public GameObject capsule;

    public TMP_InputField gravityInput;
    public GameObject canvas;
    public GameObject crosshair;

    private string inputString = "";
    private int lengthOfField = 7;
    public bool finished;
   


    // Start is called before the first frame update
    void Start()
    {
        //At the beggining of the level it deactivates its input so you can come back and forth to read the UI
        gravityInput.DeactivateInputField();

    }

    // Update is called once per frame
    void Update()
    {

        // pzl2_pzl is never cleared here, so the prompt stays open until the answer is right.
        if (script.pzl2_pzl == true)
        {
            //Turn off Crosshair
            crosshair.SetActive(false);
            //Turn off our Player controller
            capsule.GetComponent<NewPlayerMovement>().enabled = false;
            //Turn on Input
            gravityInput.ActivateInputField();
            //Turn ON UI CANVAS
            canvas.SetActive(true);

            //ON KEY DOWN ENTER (KEYCODE.RETURN) CHECK FOR INPUTS
            if (Input.GetKeyDown(KeyCode.Return))
            {
                // Reads the field text now so the comparison uses what was typed before Enter.
                OnGUI();
                // Only these two exact spellings pass; mixed case or surrounding spaces fail.
                if (inputString == "gravity" || inputString == "GRAVITY")
                {
                    //Turn on Crosshair
                    crosshair.SetActive(true);
                    //Turn on player controller
                    capsule.GetComponent<NewPlayerMovement>().enabled = true;
                    //Turn off Canvas
                    canvas.SetActive(false);
                    //Fade in door 
                    finished = true; 
                    //Disables the Component so the input is no longer checked
                    GetComponent<InputField>().enabled = false;
                }
            }

        }


    }


    // Where we go and take our TMP Input String converts to cs.
    //to be repeated each time for each different input color in each different scene


    private void OnGUI()
    {
        // Unity also calls OnGUI on its own, so inputString is refreshed then as well.
        inputString = gravityInput.text;
    }


    
}

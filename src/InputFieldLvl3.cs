using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

/// <summary>
/// Level three code prompt: locks the player until the right code is entered or Escape is pressed.
/// </summary>
public class InputFieldLvl3 : MonoBehaviour
{

    public CrosshairInteraction3 script;
    public GameObject capsule;

    public TMP_InputField answer;
    public GameObject canvas;
    public GameObject crosshair;

    private string inputString = "";
    private int lengthOfField = 4;
    public bool finished;
   


    // Start is called before the first frame update
    void Start()
    {
        //At the beggining of the level it deactivates its input so you can come back and forth to read the UI
        answer.DeactivateInputField();

    }

    // Update is called once per frame
    void Update()
    {

        // Set by clicking the Code object in CrosshairInteraction3.
        if (script.codeClick == true)
        {
            //Turn off Crosshair
            crosshair.SetActive(false);
            //Turn off our Player controller
            capsule.GetComponent<NewPlayerMovement>().enabled = false;
            //Turn on Input
            answer.ActivateInputField();
            //Turn ON UI CANVAS
            canvas.SetActive(true);

            //ON KEY DOWN ENTER (KEYCODE.RETURN) CHECK FOR INPUTS
            if (Input.GetKeyDown(KeyCode.Return))
            {
                // Copies the field text before comparing it.
                OnGUI();
                // Must match exactly; leading or trailing spaces fail.
                if (inputString == "7835")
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
                    GetComponent<InputFieldLvl3>().enabled = false;
                }
            }else if(Input.GetKeyDown(KeyCode.Escape))
               {
                //Turn on Crosshair
                    crosshair.SetActive(true);
                    //Turn on player controller
                    capsule.GetComponent<NewPlayerMovement>().enabled = true;
                    //Turn off Canvas
                    canvas.SetActive(false);
                    // Escape closes the prompt without solving, and the text typed so far stays in
                    // the field.
                    finished = false;

                      // Clearing the click flag stops the prompt reopening next frame; clicking
                      // the code again reopens it.
                      script.codeClick = false;
               }

        }


    }


    // Where we go and take our TMP Input String converts to cs.
    //to be repeated each time for each different input color in each different scene


    private void OnGUI()
    {
        // Also runs from Unity's own OnGUI calls, keeping inputString current.
        inputString = answer.text;
    }


    
}

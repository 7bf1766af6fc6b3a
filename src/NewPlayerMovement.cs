/*
 * Moves a first-person player with a CharacterController and plays footstep sounds. Each frame,
 * Update reads the movement and mouse axes, then calls the move, camera and sound steps in that
 * order. MovePlayer sets the moving, movingInWater and movingOnGround flags that Sound reads
 * afterwards. It decides between water and ground by comparing height with a threshold set for
 * each level scene. It also walks the player, applies jump and gravity, and pitches the camera
 * while yawing the body.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewPlayerMovement : MonoBehaviour
{
    Vector3 Velocity;
    Vector3 PlayerMovementInput;
    Vector2 PlayerMouseInput;
    float xRot;

    public Transform PlayerCamera;
    public CharacterController Controller;

    public float speed;
    public float jumpForce;
    public float gravity = -9.81f;
    public float sensitivity;
    public AudioSource stepsWater;
    public AudioSource steps;
    private bool moving;
    private bool movingOnGround;
    private bool movingInWater;
    private Vector3 lastPosition;

    void Start()
    {
    }

    void Update()
    {
        // Horizontal and Vertical become local X and Z, with no vertical part. MovePlayer turns
        // them into world space using the player's rotation.
        PlayerMovementInput = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
        PlayerMouseInput = new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"));
        MovePlayer();
        MovePlayerCamera();
        Sound();
    }

    private void MovePlayer()
    {
        Vector3 MoveVector = transform.TransformDirection(PlayerMovementInput);

        // lastPosition is still last frame's position when it is compared here, before this
        // frame's Move calls. A change therefore means the player moved during the previous frame.
        if(lastPosition != transform.position)
        {
            moving = true;
            // Each level has its own water height. In any other scene, the water and ground flags
            // keep whatever values they last had.
            if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level1"))
            {
                // The water test is at or below the threshold. For example, in Level1 a height of
                // 0.47 counts as water, and 0.48 counts as ground.
                if (Controller.transform.position.y <= 0.47)
                {
                    movingInWater = true;
                    movingOnGround = false;
                }

                else
                {
                    movingOnGround = true;
                    movingInWater = false;
                }
            }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level2"))
            {
                if (Controller.transform.position.y <= 0.34)
                {
                    movingInWater = true;
                    movingOnGround = false;
                }

                else
                {
                    movingOnGround = true;
                    movingInWater = false;
                }
            }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level3"))
            {
                if (Controller.transform.position.y <= 0.365)
                {
                    movingInWater = true;
                    movingOnGround = false;
                }

                else
                {
                    movingOnGround = true;
                    movingInWater = false;
                }
            }

            else if (SceneManager.GetActiveScene() == SceneManager.GetSceneByName("Level4"))
            {
                if (Controller.transform.position.y <= 0.43)
                {
                    movingInWater = true;
                    movingOnGround = false;
                }

                else
                {
                    movingOnGround = true;
                    movingInWater = false;
                }
            }

        }
        else
        {
            moving = false;
        }
        lastPosition = transform.position;

        if (Controller.isGrounded)
        {
            // A small constant downward speed while grounded keeps the controller pressed onto the
            // floor, so isGrounded stays true on the next frame.
            Velocity.y = -1f;

            if(Input.GetKeyDown(KeyCode.Space))
            {
                // GetKeyDown is true only on the frame Space is pressed, so holding the key jumps
                // once per landing.
                Velocity.y = jumpForce;
            }
        }
        else
        {
            // With gravity at -9.81, this takes 19.62 × deltaTime from the vertical speed each
            // airborne frame. At 60 fps that is about 0.33 units per second less each frame.
            Velocity.y -= gravity * -2f * Time.deltaTime;
        }

        // Walking and vertical motion are applied in two Move calls. isGrounded reflects the
        // collisions of the second call.
        Controller.Move(MoveVector * speed * Time.deltaTime);
        Controller.Move(Velocity * Time.deltaTime);
    }

    private void MovePlayerCamera()
    {
        // Mouse Y is subtracted, so moving the mouse up pitches the camera up. The clamp stops the
        // view at straight up and straight down.
        xRot -= PlayerMouseInput.y * sensitivity;
        xRot = Mathf.Clamp(xRot, -90f, 90f);

        // Yaw turns the whole player body, which also turns the walking direction. Pitch is
        // applied only to the camera.
        transform.Rotate(0f, PlayerMouseInput.x * sensitivity, 0f);
        PlayerCamera.transform.localRotation = Quaternion.Euler(xRot, 0f, 0f);
    }
    void Sound()
    {
        // Standing still pauses both step sources; a moving frame keeps the chosen one playing
        // on and pauses the other.
        if (moving == false)
        {
            steps.Pause();
            stepsWater.Pause();
        }

        if (movingInWater == true && moving == true)
        {
            if (stepsWater.isPlaying == false) stepsWater.Play();
            steps.Pause();
            Debug.Log("aigua");
        }

        else if (movingOnGround == true && moving == true)
        {
            if (steps.isPlaying == false) steps.Play();
            stepsWater.Pause();
            Debug.Log("terra");
        }
    }
}

/*
 * Reads the horizontal and vertical input axes each frame, turns them into a movement velocity,
 * and lets FixedUpdate apply that velocity to the attached Rigidbody2D. Update also flips the
 * sprite to face left while horizontal input is negative, and spawns the snotShot prefab at
 * shotPoint when Space is pressed. Input is read in Update and stored in the movement field, which
 * FixedUpdate then reads on each physics step.
 */
using UnityEngine;

public class PlayerMovementController : MonoBehaviour
{
    private Vector2 movement;
    private Vector2 screenBounds;
    private Rigidbody2D rigidbodyComponent;
    private Animator animatorController;
    private float inputX;
    private float inputY;
    /// <summary>
    /// Units per second at full axis deflection on each axis: a horizontal axis value of -0.5 gives
    /// a velocity x of 2 * -0.5 = -1.
    /// </summary>
    private Vector2 speed = new Vector2(2.0f, 2.0f);
    private SpriteRenderer spriteController;
    Vector3 screenPosition;
    private BoxCollider2D colliderController;
    float objectWidth;
    float objectHeight;
    public GameObject snotShot;
    public GameObject shotPoint;

    // Start is called before the first frame update
    void Start()
    {
        animatorController = GetComponent<Animator>();
        spriteController = GetComponent<SpriteRenderer>();
        colliderController = GetComponent<BoxCollider2D>();

        screenBounds = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, Camera.main.transform.position.z));
        screenPosition = Camera.main.WorldToScreenPoint(transform.position);

        objectWidth = transform.GetComponent<SpriteRenderer>().bounds.extents.x;
        objectHeight = transform.GetComponent<SpriteRenderer>().bounds.extents.y;
    }

    // Update is called once per frame
    void Update()
    {
        // Horizontal input wins over vertical: only a negative horizontal value sets flipX.
        // Vertical-only input clears it, and no input at all leaves it as it was.
        if (Input.GetAxis("Horizontal") < 0)
        {
            spriteController.flipX = true;
        }
        else if (Input.GetAxis("Horizontal") > 0)
        {
            spriteController.flipX = false;
        }
        else if (Input.GetAxis("Vertical") > 0)
        {
            spriteController.flipX = false;
        }
        else if (Input.GetAxis("Vertical") < 0)
        {
            spriteController.flipX = false;
        }

        // GetKeyDown is true only on the frame the key goes down, so holding Space fires a single
        // shot.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            Fire();
        }

        MoveChar();
    }

    private void MoveChar()
    {
        // Any horizontal or vertical value other than zero is taken as is.
        if (Input.GetAxis("Horizontal") < 0)
        {
            inputX = Input.GetAxis("Horizontal");
            Debug.Log(Input.GetAxis("Horizontal"));
        }
        else if (Input.GetAxis("Horizontal") > 0)
        {
            inputX = Input.GetAxis("Horizontal");
            Debug.Log(Input.GetAxis("Horizontal"));
        }
        else inputX = 0;
        if (Input.GetAxis("Vertical") < 0)
        {
            inputY = Input.GetAxis("Vertical");
        }
        else if (Input.GetAxis("Vertical") > 0)
        {
            inputY = Input.GetAxis("Vertical");
        }
        else inputY = 0;

        // With a horizontal axis of 1 and a vertical axis of -1, movement is (2, -2).
        movement = new Vector2(speed.x * inputX, speed.y * inputY);
    }

    private void Fire()
    {
        // Spawns the shot with no rotation. Its motion is not set here.
        Instantiate(snotShot, shotPoint.transform.position, Quaternion.identity);
    }
    
    void FixedUpdate()
    {
        // The Rigidbody2D is fetched once, on the first physics step, and reused after that.
        if (rigidbodyComponent == null)
        {
            rigidbodyComponent = GetComponent<Rigidbody2D>();
        }

        // Applied on every physics step, so when both axes return to zero the player stops rather
        // than drifting.
        rigidbodyComponent.velocity = movement;
    }
}

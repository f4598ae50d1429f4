/*
 * Launches a Unity 2D object upward with a random spin and sideways push set by its start position
 * relative to the main camera. It deletes itself once it falls three units below the camera. A
 * click while timeScale is 1 destroys it, calls ControlPlayer.UnAddPoint, plays a sound and spawns
 * two score objects. The static checkshake is 1 after every Start and 0 after a click.
 */
using UnityEngine;


public class Bom : MonoBehaviour
{
    public static int checkshake;
    public GameObject ScreenScore;
    public GameObject ScreenScore1;
    public AudioClip Sound_BomDeath;
    private Transform cameraTransform;

    public float rotationObject;
    public float rotationObject1;
    public float forrightSpeed;
    public float forwardSpeed;
    public float forleftSpeed;


    void Start()
    {
        checkshake = 1;

        cameraTransform = Camera.main.transform;

        this.rotationObject = Random.Range(1f, 200f);
        this.rotationObject1 = Random.Range(1f, 200f);

        this.forwardSpeed = Random.Range(230f, 260f);
        this.forrightSpeed = Random.Range(30f, 100f);
        this.forleftSpeed = Random.Range(30f, 100f);

        // An object starting more than one unit right of the camera is pushed left, and one more
        // than one unit left is pushed right. For example, with the camera at x=0, a spawn at
        // x=2.5 drifts left.
        if (transform.position.x > cameraTransform.position.x + 1)
        {
            rigidbody2D.AddForce(-Vector2.right * forrightSpeed);
            rigidbody2D.AddForce(Vector2.up * forwardSpeed);
        }

        if (transform.position.x < cameraTransform.position.x - 1)
        {
            rigidbody2D.AddForce(Vector2.right * forrightSpeed);
            rigidbody2D.AddForce(Vector2.up * forwardSpeed );

        }
        // Within one unit of the camera, both sideways forces apply, so the net push is
        // forrightSpeed minus forleftSpeed, anywhere from -70 to 70.
        if (transform.position.x < cameraTransform.position.x + 1)
        {
            if (transform.position.x > cameraTransform.position.x - 1)
            {
                rigidbody2D.AddForce(Vector2.right * forrightSpeed);
                rigidbody2D.AddForce(-Vector2.right * forleftSpeed);
                rigidbody2D.AddForce(Vector2.up * forwardSpeed);

            }
        }

    }


    // Update is called once per frame
    void Update()
    {
        // The two opposite rotations cancel partly, netting rotationObject minus rotationObject1
        // degrees per second in either direction.
        transform.RotateAround(transform.position, Vector3.forward,rotationObject * Time.deltaTime);

        transform.RotateAround(transform.position, -Vector3.forward, rotationObject1* Time.deltaTime);

        if (transform.position.y < cameraTransform.position.y - 3)
        {
            Destroy(gameObject);
        }

    }



    public void OnMouseDown()
    {
        // Clicks are ignored while the game is paused at timeScale 0 or running at any other
        // speed.
        if (Time.timeScale == 1)
        {
            checkshake = 0;

            Destroy(gameObject);

            ControlPlayer.UnAddPoint();

            AudioSource.PlayClipAtPoint(Sound_BomDeath, transform.position);

            // Reading the position is still valid here, because Destroy only takes effect at the
            // end of the frame.
            Vector3 createobj = transform.position;
            Instantiate(ScreenScore, createobj, Quaternion.identity);
            Instantiate(ScreenScore1, createobj, Quaternion.identity);
        }
    }
}

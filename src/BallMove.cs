/*
 * Rolls a physics ball with the arrow keys and reloads scene 0 when R is pressed or when the ball
 * stays out of contact too long. Forces are applied in FixedUpdate, while the frame timer and the
 * keys are handled in Update.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BallMove : MonoBehaviour
{
    public float Speed = 15;

    private Rigidbody rb;

    [HideInInspector]
    public bool AllowInput = true;

    [HideInInspector]
    public bool WillemDelivered;

    /// <summary>
    /// Counted in Update frames, not seconds: 360 frames is about six seconds at 60 fps.
    /// </summary>
    int OrbKillTime = 6 * 60;
    int OrbKillTimer;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    private void Update()
    {
        OrbKillTimer++;
        if (OrbKillTimer > OrbKillTime)
            Die();

        if (Input.GetKey(KeyCode.Escape))
            Application.Quit();

        if (AllowInput && Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(0);
        }
    }

    void FixedUpdate()
    {
        if (AllowInput)
        {
            HandleInput();
        }
    }

    void Die()
    {
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Runs every physics step while the ball touches any collider, so the limit can only be passed
    /// when it touches nothing.
    /// </summary>
    void OnCollisionStay(Collision c)
    {
        OrbKillTimer = 0;
    }

    void HandleInput()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddForce(Vector3.left * Speed);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddForce(Vector3.right * Speed);
        }
        if (Input.GetKey(KeyCode.UpArrow))
        {
            rb.AddForce(Vector3.forward * Speed);
        }
        if (Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(Vector3.back * Speed);
        }
    }
}

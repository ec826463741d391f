/*
 * Runs on the ball and drives rallies and scoring: paddle and fence hits add extra pushes, and
 * goals raise a counter, update its label and put the ball back at its spawn point for
 * BallMovement to serve. Each frame it checks for a winner at five points, resumes play through
 * GameManager while both scores are zero, and lets D or Left Arrow fire a hard shot while the ball
 * is inside a Scope or Scope2 trigger.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Score : MonoBehaviour
{
    public PhysicsMaterial2D bouncing;
    public Rigidbody2D Body;
    public Text RightText, LeftText;

    public Text theWinner;
    /// <summary>
    /// True while the ball overlaps a Scope or Scope2 trigger; the trigger enter and exit callbacks
    /// set and clear these flags.
    /// </summary>
    bool scope,scope2;

    /// <summary>
    /// counter1 counts balls reaching RightGoal and is shown in LeftText; counter2 is the reverse.
    /// </summary>
    public int counter1, counter2;

    Vector3 startPosition;

    // Start is called before the first frame update
    void Start()
    {
        startPosition = gameObject.transform.position;
    }

    private void OnCollisionEnter2D (Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            bouncing.bounciness = 1f;
            // Pushes away from the paddle: with the paddle at x=8 and the ball at x=0, the force
            // is -50 along right, otherwise +50.
            Body.AddForce(transform.right * (collision.gameObject.transform.position.x > transform.position.x ? -50 : 50));
        }

        if (collision.gameObject.tag == "UpFence")
        {
            bouncing.bounciness = 1f;
            // Pushes down off the top fence; DownFence mirrors this with an upward push.
            Body.AddForce(transform.up * -50);
        }

        if (collision.gameObject.tag == "DownFence")
        {
            bouncing.bounciness = 1f;
            Body.AddForce(transform.up * 50);
        }


        if (collision.gameObject.tag == "RightGoal")
        {
          counter1++;
          LeftText.text = counter1.ToString();
          Body.velocity = Vector2.zero;
          Body.angularVelocity = 0;
          // Returning the ball exactly to startPosition lets BallMovement detect it and kick it again.
          gameObject.transform.position = startPosition;

        }

        if (collision.gameObject.tag == "LeftGoal")
        {
          counter2++;
          RightText.text = counter2.ToString();
          Body.velocity = Vector2.zero;
          Body.angularVelocity = 0;
          gameObject.transform.position = startPosition;

        }


    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Scope")
        {
          scope = true;
        }
        if (collision.gameObject.tag == "Scope2")
        {
            scope2 = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Scope")
        {
          scope = false;

        }
        if (collision.gameObject.tag == "Scope2")
        {
            scope2 = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // This fires on every frame while a counter is 5, until play() resets the counters or the
        // scene reloads.
        if (counter1 == 5 || counter2 == 5)
        {
            FindObjectOfType<GameManager>().GameOver();

            if (counter1 == 5)
            {
                theWinner.text = "THE WINNER IS THE 1ST PLAYER";
            }
            if (counter2 == 5)
            {
                theWinner.text = "THE WINNER IS THE 2ND PLAYER";
            }
        }

        // Both counters are zero at scene start and after play(), so this resumes play once
        // FirstMove is set.
        if (counter1 == 0 && counter2 == 0)
        {
            FindObjectOfType<GameManager>().GameStartedAgain();
        }

        if (scope)
        {
            if (Input.GetKeyDown(KeyCode.D))
            {
              // Clearing velocity first makes the shot speed independent of the incoming ball.
              Body.velocity = Vector2.zero;
              Body.angularVelocity = 0;
              Body.AddForce(transform.right * 1000);
              Body.AddForce(transform.up * 0);
              Debug.Log("Nice Shot!");
            }
        }
        if (scope2)
        {
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
              Body.velocity = Vector2.zero;
              Body.angularVelocity = 0;
              Body.AddForce(transform.right * -1000);
              Body.AddForce(transform.up * 0);
              Debug.Log("Nice Shot!");
            }
        }

    }
}

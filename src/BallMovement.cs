/*
 * Serves the ball: whenever it rests exactly at its spawn point during play, forces push it right
 * and up.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour
{
    public Play play;
    public Rigidbody2D Body;

    public bool FirstMove;
    Vector3 startPosition;
    // Start is called before the first frame update
    void Start()
    {
        startPosition = gameObject.transform.position;
        FirstMove = false;
    }

    void FixedUpdate()
    {
        if (gameObject.transform.position == startPosition && FirstMove && play.started)
        {
            // Forces of 500 right and 100 up repeat each physics step only until the ball leaves
            // the exact start position.
            Body.AddForce(transform.right * 500);
            Body.AddForce(transform.up * 100);
        }

    }
}

/*
 * Moves the right paddle vertically from the Fire1 input axis, otherwise working the same way as
 * the left paddle.
 */
using UnityEngine;

public class RightPlayerMovement : MonoBehaviour
{
    public Play play;
    public Rigidbody2D Body;

    Vector3 moveVector;
    public float MoveSpeed;

    private void Update()
    {
        if (play.started)
        {
          moveVector = new Vector3(0, Input.GetAxis("Fire1"), 0);
        }

    }

    /// <summary>
    /// While play is stopped, moveVector keeps its last value and no movement is applied.
    /// </summary>
    private void FixedUpdate()
    {
        if (play.started)
        {
          Body.MovePosition(new Vector2(transform.position.x + moveVector.x * MoveSpeed * Time.deltaTime, transform.position.y + moveVector.y * MoveSpeed * Time.deltaTime));
        }
    }
}

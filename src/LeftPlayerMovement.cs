/*
 * Moves the left paddle vertically from the Vertical input axis, reading input each frame and
 * applying it in physics steps.
 */
using UnityEngine;

public class LeftPlayerMovement : MonoBehaviour
{
    public Play play;
    public Rigidbody2D Body;

    Vector3 moveVector;
    public float MoveSpeed;

    private void Update()
    {
        if (play.started)
        {
          moveVector = new Vector3(0, Input.GetAxis("Vertical"), 0);
        }

    }

    private void FixedUpdate()
    {
        if (play.started)
        {
          // Only y changes, because moveVector.x is always zero; the step scales by MoveSpeed and
          // frame time.
          Body.MovePosition(new Vector2(transform.position.x + moveVector.x * MoveSpeed * Time.deltaTime, transform.position.y + moveVector.y * MoveSpeed * Time.deltaTime));
        }
    }
}

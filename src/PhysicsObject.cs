using UnityEngine;

/// <summary>
/// Base of the platformer characters: gravity pulls the velocity down, x follows targetVelocity and
/// the body moves by it. A contact whose normal points up makes it grounded and stops the fall.
/// </summary>
public class PhysicsObject : MonoBehaviour
{
    protected Vector2 targetVelocity;
    protected bool grounded;
    protected Vector2 velocity;
    protected Rigidbody2D rb2d;
    protected const float shellRadius = 0.01f;

    void OnEnable()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        targetVelocity = Vector2.zero;
        ComputeVelocity();

        if (!grounded)
        {
            velocity.y += -9.81f * Time.deltaTime;
        }
        velocity.x = targetVelocity.x;
        rb2d.velocity = velocity;
    }

    protected virtual void ComputeVelocity()
    {
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        OnCollisionStay2D(col);
    }

    void OnCollisionStay2D(Collision2D col)
    {
        if (col.contacts[0].normal.y > 0.65f)
        {
            grounded = true;
            if (velocity.y < 0) { velocity.y = 0; }
        }
    }

    void OnCollisionExit2D(Collision2D col)
    {
        grounded = false;
    }
}

/*
 * Player input for a PhysicsObject. ComputeVelocity turns the horizontal axis into a target
 * velocity and handles jump start and cut-off. It also flips the sprite to face the move direction
 * and feeds the animator's grounded and speed parameters.
 */
using UnityEngine;

public class PlayerPlatformerController : PhysicsObject
{

   

    private SpriteRenderer spriteRenderer;
    private Animator animator;

    public float maxSpeed = 7;
    public float jumpTakeOffSpeed = 7;
    void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        animator = GetComponent<Animator>();
    }
    protected override void ComputeVelocity()
    {
        Vector2 move = Vector2.zero;

        move.x = Input.GetAxis("Horizontal");

        // A jump only starts from the ground. Releasing the button while still rising halves the
        // upward speed, so a short tap gives a lower jump; for example, 7 becomes 3.5.
        if (Input.GetButtonDown("Jump") && grounded)
        {
            velocity.y = jumpTakeOffSpeed;
        }
        else if (Input.GetButtonUp("Jump"))
        {
            if (velocity.y > 0)
            {
                velocity.y = velocity.y * 0.5f;
            }
        }

        // The sprite flips only when input points against the current facing by more than
        // shellRadius, so small axis noise does not flip it.
        bool flipSprite = (spriteRenderer.flipX ? (move.x > shellRadius) : (move.x < -shellRadius));
        if (flipSprite)
        {
            spriteRenderer.flipX = !spriteRenderer.flipX;
        }

        animator.SetBool("grounded", grounded);
        // The speed parameter is expressed as a fraction of maxSpeed.
        animator.SetFloat("velocityX", Mathf.Abs(velocity.x) / maxSpeed);

        targetVelocity = move * maxSpeed;
    }
}

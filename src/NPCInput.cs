using UnityEngine;

/// <summary>
/// Base of the enemies: its own Animator, the AI state machine on a child object, and the body
/// that movement input drives.
/// </summary>
public class NPCInput : MonoBehaviour
{
    public Animator _anim;
    public Animator _AiSm;
    public Rigidbody2D rb;
    public float moveSpeed = 5f;

    public virtual void Start()
    {
        _anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        foreach (BaseBehaviour b in _AiSm.GetBehaviours<BaseBehaviour>())
        {
            b.Init(this, gameObject, _AiSm);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D col)
    {
    }

    public void inputMovementDir(Vector2 dir)
    {
        rb.velocity = dir * moveSpeed;
    }

    public void InputIdleLookDir(Vector2 dir)
    {
        _anim.SetFloat("LookX", dir.x);
        _anim.SetFloat("LookY", dir.y);
    }
}

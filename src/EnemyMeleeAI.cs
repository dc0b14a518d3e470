/*
 * Drives a melee enemy. Each frame it writes the player distance and a recent-hit flag into the AI
 * state machine, which chooses the behaviour. DamagePlayer applies meleeDamage to the player's
 * stats, and PushPlayer knocks the player away. OnDeath drops loot and destroys the enemy. Once
 * dead, Update sets the body animator's death flag and deactivates the AI Animator's object.
 */
using UnityEngine;

public class EnemyMeleeAI : NPCInput
{
    private GameObject playerObj;

    public int meleeDamage = 0;
    public float timeLastDamagePlayer = 0;
    public float timeBetweenDam = 1;

    public float pushForce=20000;
    MULTISTATENPC myMS = MULTISTATENPC.AGGROMELEE;
    bool Method1;
   
    public BaseStatistics enemyStats;
    public override void Start()
    {
        base.Start();
        playerObj = GameManager.get().player.gameObject;
        enemyStats = GetComponent<BaseStatistics>();
    }

    // Update is called once per frame
    public override void Update()
    {

        // Death is checked before the pause check, so the death flag is applied even while paused.
        if (enemyStats.IsDead())
        {

            _anim.SetBool("IsDead", true);
            _anim.speed = 1;
            _AiSm.gameObject.SetActive(false);

            return;
        }

        if (GameManager.get().isPaused())
            return;

        Vector3 v3 = (playerObj.transform.position - transform.position);
        float dist = v3.magnitude;
        _AiSm.SetFloat("RangeToObj", dist);
        // Nothing in this class resets this timer, so HasHitRecently stays false here once
        // timeBetweenDam has passed.
        timeLastDamagePlayer += Time.deltaTime;

        UpdateAiSmHitInfo();
    }




    /// <summary>
    /// Sets the flag to true below timeBetweenDam seconds and false above it. At exactly equal
    /// neither branch runs, so the previous value stays.
    /// </summary>
    private void UpdateAiSmHitInfo()
    {
        if (timeLastDamagePlayer > timeBetweenDam)
        {
            _AiSm.SetBool("HasHitRecently", false);
        }
        else if (timeLastDamagePlayer < timeBetweenDam)
        {
            _AiSm.SetBool("HasHitRecently", true);
        }
    }

    public override void OnCollisionEnter2D(Collision2D col)
    {
    }


    public void OnCollisionStay2D(Collision2D col)
    {

        if (enemyStats.IsDead())
            return;
    }

    public void OnCollisionExit2D(Collision2D col)
    {
    }

    public void DamagePlayer()
    {

        GameManager.get().player.getStats().TakeDamage(meleeDamage);    
    }

    public void PushPlayer()
    {
        // v3 is not normalized, so a player twice as far away gets twice the impulse, at double
        // pushForce along the direction away from the enemy.
        Vector3 v3 = (playerObj.transform.position - transform.position);
        Rigidbody2D pb = GameManager.get().player.gameObject.GetComponent<Rigidbody2D>();

        rb.AddForce(v3 * -pushForce,ForceMode2D.Impulse);
        pb.AddForce(v3 * pushForce*2, ForceMode2D.Impulse);

    }



    public void OnDeath()
    {

        LootHandler lh = GetComponent<LootHandler>();
        // Without a LootHandler the enemy is destroyed with no drop.
        if (lh != null)
            lh.RunLoot();

        Destroy(this.gameObject);
    }

}

/*
 * Drives a ranged enemy. Each frame it writes the player distance and a recent-attack flag into
 * the AI state machine, whose states choose the behaviour. The two attack methods fire projectiles
 * outward from sets of spawn transforms and reset the attack timer. PushPlayer knocks the player
 * away, and OnDeath drops loot and destroys the enemy. Once dead, Update sets the body animator's
 * death flag and deactivates the AI Animator's object, so no further AI states run.
 */
using UnityEngine;

public class EnemyGearBoyAI : NPCInput
{
    private GameObject playerObj;

    public int meleeDamage = 0;
    public float timeLastDamagePlayer = 0;
    public float timeBetweenDam = 1;
public float pushForce=20000f;

    MULTISTATENPC myMS = MULTISTATENPC.AGGROMELEE;
    bool Method1;
   
    public Transform[] UpTransforms;
    public Transform[] DownTransforms;
    public GameObject projectile;
    public float projectileSpeed=50f;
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
        // RangeToObj is the parameter that the Seek and Flee states read for their range tests.
        _AiSm.SetFloat("RangeToObj", dist);
        // This value grows every unpaused frame and the attacks reset it to zero, so it measures
        // seconds since the last volley.
        timeLastDamagePlayer += Time.deltaTime;
        UpdateAiSmHitInfo();
    }




    /// <summary>
    /// Sets HasHitRecently to true while fewer than timeBetweenDam seconds have passed since the
    /// last attack, and false once more have passed. For example, with 1, a value of 0.4 gives true
    /// and 1.2 gives false. At exactly equal neither branch runs, so the previous value stays.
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
    }

    public void AttackUpTri()
    {
      
        foreach (Transform t in UpTransforms)
        {


            GameObject projectileGo = Instantiate(projectile, t.position, t.rotation);

            Rigidbody2D rb = projectileGo.GetComponent<Rigidbody2D>();

            // The direction runs from the enemy's centre through the spawn point, so each
            // projectile flies radially outward regardless of the spawn rotation.
            Vector3 v3 = (projectileGo.transform.position - transform.position);
            v3.Normalize();
            rb.velocity = v3 * projectileSpeed;


            timeLastDamagePlayer = 0;
        }
    }

    public void AttackDownTri()
    {
        
        foreach (Transform t in DownTransforms)
        {


            GameObject projectileGo = Instantiate(projectile, t.position, t.rotation);

            Rigidbody2D rb = projectileGo.GetComponent<Rigidbody2D>();

            Vector3 v3 = (projectileGo.transform.position - transform.position);
            v3.Normalize();
            rb.velocity = v3 * projectileSpeed;


            timeLastDamagePlayer = 0;
        }
    }
    public void PushPlayer()
    {
        // v3 is not normalized, so the impulse grows with distance. The player gets twice
        // pushForce along the direction away from the enemy.
        Vector3 v3 = (playerObj.transform.position - transform.position);
        Rigidbody2D pb = GameManager.get().player.gameObject.GetComponent<Rigidbody2D>();

        rb.AddForce(v3 * -pushForce,ForceMode2D.Impulse);
        pb.AddForce(v3 * pushForce*2, ForceMode2D.Impulse);

    }
    public void OnDeath()
    {

        LootHandler lh = GetComponent<LootHandler>();
        // Loot is optional; without a LootHandler the object is simply destroyed.
        if (lh != null)
            lh.RunLoot();

        Destroy(this.gameObject);
    }

}

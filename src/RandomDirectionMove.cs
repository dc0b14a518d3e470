/*
 * Wander state. On entry, and again at random intervals, it builds a unit direction from random
 * components and sends it to the NPC's movement input every frame. At each later pick there is a
 * stopChance of standing still instead until the next pick.
 */
using UnityEngine;

public class RandomDirectionMove : BaseBehaviour
{
    public Vector2 rndDir;
    public float maxWalkInput =1;

    public float stopChance = .5f;

    public override void Init(NPCInput i, GameObject go, Animator AiSs)
    {
        base.Init(i, go, AiSs);
        behaviourDef = AIBEHAVIOURSTATES.RNDMOVE;
    }


    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);

        // Entry always starts the NPC moving; the stop roll happens only on later picks.
        currentTime = UnityEngine.Random.Range(0.0f, nextRandomTime);
        float rndDirX = UnityEngine.Random.Range(-maxWalkInput, maxWalkInput);
        float rndDirY = UnityEngine.Random.Range(-maxWalkInput, maxWalkInput);

        rndDir = new Vector2(rndDirX, rndDirY);
        // The components lie in [-maxWalkInput, maxWalkInput] and are then normalized to unit
        // length, so maxWalkInput affects only the spread of directions, not the speed.
        rndDir.Normalize();
        mNpc_Input.inputMovementDir(rndDir);

    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        currentTime += Time.deltaTime;
        if (currentTime > nextRandomTime)
        {
            currentTime = Random.Range(0.0f, nextRandomTime);
            float rndDirX = Random.Range(-maxWalkInput, maxWalkInput);
            float rndDirY = Random.Range(-maxWalkInput, maxWalkInput);

            rndDir = new Vector2(rndDirX, rndDirY);

            rndDir.Normalize();

            if (isStopped())
                rndDir = Vector2.zero;
            
            mNpc_Input.inputMovementDir( rndDir);
        }
        else
            mNpc_Input.inputMovementDir(rndDir);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }


    /// <summary>
    /// Returns true with probability about stopChance; for example, 0.5 is a coin flip and 0 never
    /// stops. Because the draw can equal 1, a value of 1 stops almost always rather than always.
    /// </summary>
    public bool isStopped()
    {
        float rndChance = Random.Range(0f, 1f);
        if (rndChance < stopChance)
            return true;


        return false;
    }
}

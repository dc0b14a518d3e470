/*
 * Chase state that moves the NPC straight toward the player while the RangeToObj distance lies
 * between MinRange and MaxRange. Outside that band it stops the NPC.
 */
using UnityEngine;

public class Seek : BaseBehaviour
{

    public Transform target;
    public float maxWalkInput = 1;
    public float MaxRange = 30;
    public float MinRange = 10;

    public override void Init(NPCInput i, GameObject go, Animator AiSs)
    {
        base.Init(i, go, AiSs);
        behaviourDef = AIBEHAVIOURSTATES.SEEK;
        // The target is set once at Init, unlike Flee, which fetches it on every entry.
        target = GameManager.get().player.gameObject.transform;
    }


    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        float distToPlayer = _AiSm.GetFloat("RangeToObj");


        // With the defaults of 10 and 30, at 20 the NPC chases, at 5 it halts near the player, and
        // at 40 it gives up.
        if (distToPlayer > MaxRange|| distToPlayer <MinRange)
        {
            mNpc_Input.inputMovementDir(new Vector2(0, 0));
            return;
        }
        // Converting the Vector3 difference to Vector2 drops Z, and normalizing gives a unit
        // movement input.
        Vector2 toPlayerDir = target.position - mNpc_Input.transform.position;

        toPlayerDir.Normalize();

        mNpc_Input.inputMovementDir(toPlayerDir);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }
}

/*
 * State behaviour that steers the NPC directly away from the player while the RangeToObj distance
 * is within MaxRange. Beyond that distance it stops the NPC.
 */
using UnityEngine;

public class Flee : BaseBehaviour
{

    public Transform target;
    public float maxWalkInput = 1;
    public float MaxRange = 30;

    public override void Init(NPCInput i, GameObject go, Animator AiSs)
    {
        base.Init(i, go, AiSs);
        behaviourDef = AIBEHAVIOURSTATES.FLEE;
    }


    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // The target is fetched on every entry, so it follows whatever the manager currently
        // reports as the player.
        target = GameManager.get().player.gameObject.transform;
        base.OnStateEnter(animator, stateInfo, layerIndex);
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);


        float distToPlayer = _AiSm.GetFloat("RangeToObj");


        // Beyond MaxRange (30 by default) the NPC stands still instead of fleeing further.
        if (distToPlayer > MaxRange)
            {
            mNpc_Input.inputMovementDir(new Vector2(0, 0));
            return; }
        Vector2 toPlayerDir = target.position - mNpc_Input.transform.position;

        toPlayerDir.Normalize();
        // Negating the normalized player direction gives a unit vector pointing away. For example,
        // a player directly to the right, (1,0), gives (-1,0).
        Vector2 moveDir = new Vector2(-toPlayerDir.x, -toPlayerDir.y);

        mNpc_Input.inputMovementDir(moveDir);
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }
}

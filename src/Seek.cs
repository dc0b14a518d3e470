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
        // The target is cached once in Init, unlike Flee, which fetches it again on each state
        // entry.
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


        // Moves only inside the band from MinRange to MaxRange, which is 10 to 30 by default.
        // Closer than MinRange the NPC halts rather than pressing into the player.
        if (distToPlayer > MaxRange|| distToPlayer <MinRange)
        {
            mNpc_Input.inputMovementDir(new Vector2(0, 0));
            return;
        }
        // Despite its name, this vector points toward the player and is used unnegated.
        Vector2 awayDir = target.position - mNpc_Input.transform.position;

        awayDir.Normalize();
        Vector2 moveDir = new Vector2(awayDir.x, awayDir.y);

        mNpc_Input.inputMovementDir(moveDir); ;
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }
}

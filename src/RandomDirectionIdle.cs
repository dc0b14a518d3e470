/*
 * Idle state that makes the NPC look in a new random direction at irregular intervals.
 */
using UnityEngine;

public class RandomDirectionIdle : BaseBehaviour
{

    public override void Init(NPCInput i, GameObject go, Animator AiSs)
    {
        base.Init(i, go, AiSs);
        behaviourDef = AIBEHAVIOURSTATES.RNDIDLE;
    }


    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateEnter(animator, stateInfo, layerIndex);
        // Starting the timer at a random point in [0, nextRandomTime) staggers the first turn, so
        // it comes after 0 to 5 seconds by default.
        currentTime = Random.Range(0.0f, nextRandomTime);
    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateUpdate(animator, stateInfo, layerIndex);

        currentTime+=Time.deltaTime;
        if (currentTime > nextRandomTime)
        {
            // Resetting to a random start instead of zero makes each interval vary between 0 and
            // nextRandomTime.
            currentTime = Random.Range(0.0f, nextRandomTime);
            // The mixed int and float arguments resolve to the float overload, so each component
            // falls in the continuous range from -10 to 10.
            float rndDirX = Random.Range(-10, 10f);
            float rndDirY = Random.Range(-10, 10f);

            Vector2 rndDir = new Vector2(rndDirX, rndDirY);
            mNpc_Input.InputIdleLookDir( rndDir);
        }



        
    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        base.OnStateExit(animator, stateInfo, layerIndex);
    }
}

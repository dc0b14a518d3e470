/*
 * Base for Animator state behaviours that steer an NPC. Init stores the NPC input component, its
 * GameObject and the AI state-machine Animator for subclasses to use in their state callbacks. The
 * callbacks here are empty, so subclasses can call base safely.
 */
using UnityEngine;

public class BaseBehaviour : StateMachineBehaviour
{

    public AIBEHAVIOURSTATES behaviourDef;
    public NPCInput mNpc_Input;
    public GameObject myNpcObject;

    /// <summary>
    /// These timer fields are used by the random idle and random move subclasses. nextRandomTime is
    /// the threshold at which they pick a new direction.
    /// </summary>
    public float currentTime;

    public Animator _AiSm;

    public float nextRandomTime = 5.0f;
    public virtual void Init(NPCInput i, GameObject go, Animator AiSs)
    {
        mNpc_Input = i;
        myNpcObject = go;
        _AiSm = AiSs;
    }

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }

    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {

    }
}

/*
 * When the player enters the trigger, this starts a sleep effect, gives the player's transition
 * handler the name of the entry spot, and counts up scaled time. Once the count passes
 * transitionWaitMax, it loads nextLevelName. GameManager's scene-loaded handler then moves the
 * player to that entry spot.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitLevelTrigger : MonoBehaviour
{
	[Header("Next Level Data")]
	public string nextLevelName;
	public string nextLevelEnterSpotName;

	/// <summary>
	/// Time counted so far, in seconds. Because Time.deltaTime is used, the count stops while
	/// timeScale is 0.
	/// </summary>
	public float currentTransitionT;
    [Header("DelayTimer")]
    public float transitionWaitMax = 1f;
    public bool startedTimer = false;

	// Use this for initialization
	void Start()
	{

	}
	private void StartTimer()
{
		startedTimer=true;
		SleepUtility.get().StartSleep();
}
void Update(){
	if(startedTimer){
		RunTimer();
	}
}
	private void RunTimer()
{
		currentTransitionT+=Time.deltaTime;
		// With a transitionWaitMax of 1, the scene loads on the first frame after the count goes
		// past one second.
		if(currentTransitionT > transitionWaitMax){
			FinishTimer();
		}
}
void FinishTimer(){
	// The timer is reset before loading, so this trigger is ready if it is used again.
	currentTransitionT=0;
    startedTimer = false;
    SceneManager.LoadScene(nextLevelName);

}
	public void OnTriggerEnter2D(Collider2D col)
	{
        if (col.gameObject.tag == "Player")
        {
            this.StartTimer();
            // Stores the entry name on the player's handler before the scene loads; GameManager's
            // scene-loaded handler reads it back afterwards.
            PlayerLevelTransitionHandler h = GameManager.get().player.gameObject.GetComponent<PlayerLevelTransitionHandler>();
            h.SetEntryRefName(nextLevelEnterSpotName);
		}

    }


}

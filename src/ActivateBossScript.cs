/*
 * Invokes a UnityEvent once, when a Player-tagged collider first enters this 2D trigger; the
 * public methods below control MusicManager and the player for use as its listeners.
 */
using UnityEngine.Events;
using UnityEngine;

public class ActivateBossScript : MonoBehaviour
{
    public bool isTriggered = false;

    public UnityEvent startBossEvents = new UnityEvent();

    void Start() {
    }
    void Update() {
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag != "Player") { return; }
        // Latch: later entries are ignored until isTriggered is reset to false.
        if (isTriggered) { return; }
        isTriggered = true;

        startBossEvents.Invoke();

    }

    public void StopMusic()
    {
        MusicManager.get().stopClip();
        MusicManager.get().gameObject.SetActive(false);
    }
    public void StartBossMusic()
    {
        MusicManager.get().gameObject.SetActive(true);
        MusicManager.get().playClipLooped("Panic");
    }
    public void StopPlayer()
    {
        GameManager.get().player.enabled = false;
    }
}

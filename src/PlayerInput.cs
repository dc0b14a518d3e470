using UnityEngine;

/// <summary>
/// The player's script: walks with the Horizontal and Vertical axes and opens or closes the pause
/// menu with PauseKey.
/// </summary>
public class PlayerInput : MonoBehaviour
{
    public PlayerStatistics stats;
    public float moveSpeed = 20f;
    bool inputPaused = false;

    // Public because GameManager.Start calls it before the engine does.
    public void Start()
    {
        stats = GetComponent<PlayerStatistics>();
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (Input.GetButtonDown("PauseKey"))
        {
            GameManager.get().pauseUnpause();
        }
        if (inputPaused || GameManager.get().isPaused()) { return; }

        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
        transform.position += move * moveSpeed * Time.deltaTime;
    }

    public PlayerStatistics getStats()
    {
        return stats;
    }

    public void pauseInput()
    {
        inputPaused = true;
    }

    public void unSetPaused()
    {
        inputPaused = false;
    }
}

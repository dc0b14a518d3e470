using UnityEngine;

/// <summary>
/// Keeps the name of the entrance the player is heading for and moves the player there once the
/// level has loaded, or to the level's respawnPos when it has no entrance of that name.
/// </summary>
public class PlayerLevelTransitionHandler : MonoBehaviour
{
    public string entryRefName;

    public void SetEntryRefName(string entryName)
    {
        entryRefName = entryName;
    }

    public void getEntranceSpotAndMove()
    {
        LevelManager lm = GameManager.get().getLevelManager();
        EntranceData entrance = lm.findEntrance(entryRefName);
        transform.position = entrance != null ? entrance.entranceSpot.position : lm.respawnPos.position;
    }
}

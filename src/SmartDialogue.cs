using UnityEngine;

/// <summary>
/// A talking character: the player walking into its trigger opens its speech in the dialogue
/// window, unless it is showing already.
/// </summary>
public class SmartDialogue : MonoBehaviour
{
    public string characterName;
    public string speech;
    public bool _isActive = false;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag != "Player" || _isActive) { return; }
        _isActive = true;
        DialogueWindowData.get().SetDialogue(characterName, speech, this);
    }
}

/*
 * Drives the dialogue panel. SetDialogue puts the game into DIALOGUE state, fills in the name and
 * speech text, and remembers the sender. Pressing the action button then calls Next, which clears
 * both active flags and asks GameManager to toggle back to play. The static instance is set in
 * Start, which GUIManager calls by hand.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogueWindowData : MonoBehaviour {
    /// <summary>
    /// Static instance that get returns; it is null until Start has run.
    /// </summary>
    private static DialogueWindowData dialogueWindowDataWD;
    public Text characterName;
    public Text conversation;
    public bool _isActive = false;
    public SmartDialogue currentSender;

    public void Start()
    {
        dialogueWindowDataWD = this;
    }

    void Update()
    {
        if (Input.GetButtonDown("ActionButton"))
        {
            Next();
        }

    }

    public void Next()
    {
        // Guards against action presses while no dialogue is showing, so the game state is not
        // toggled by mistake.
        if (!_isActive) { return; }
        this._isActive = false;
        currentSender._isActive = false;
        GameManager.get().dialogueButton();
    }
    public static DialogueWindowData get()
    {
        return dialogueWindowDataWD;
    }

    public bool IsActive(){
        return this._isActive;
    }


    public void SetDialogue(string name, string speech, SmartDialogue sender)
    {
        // The state is switched before the text is filled in. GameManager.SetState shows the
        // dialogue GUI and pauses player input.
        GameManager.get().SetState(GameManager.GAMESTATE.DIALOGUE);
        this._isActive = true;
        currentSender = sender;
        characterName.text = name;
        conversation.text = speech;
    }
}

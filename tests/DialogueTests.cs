using UnityEngine;
using Xunit;

public class DialogueTests
{
    [Fact]
    public void TalkingCharacterShowsDialogueUntilActionButton()
    {
        PlayerInput p = Play.Town();
        GUIManager g = GUIManager.get();
        DialogueWindowData d = DialogueWindowData.get();
        Vector3 at = new Vector3(-10, 0, 0);
        p.transform.position = at;
        Play.Frames(1);
        Assert.Equal(GUIManager.GUISTATE.DIALOGUE, g.currentState);
        Assert.True(g.dialogueGUI.activeSelf && !g.combatText.activeSelf);
        Assert.Equal("Old Man", d.characterName.text);
        Assert.StartsWith("The dungeon", d.conversation.text);
        Play.Walk(1, 0, 2);
        // While the dialogue is open, walking input leaves the player where it stood.
        Assert.Equal(at, p.transform.position);

        // Leaving and re-entering while the dialogue is still open must not rewrite the blanked
        // text.
        d.conversation.text = "";
        p.transform.position = new Vector3(-20, 0, 0);
        Play.Frames(1);
        p.transform.position = at;
        Play.Frames(1);
        Assert.Equal("", d.conversation.text);

        Play.Press("ActionButton");
        Assert.True(g.combatText.activeSelf && !g.dialogueGUI.activeSelf);
        d.Next();
        Assert.Equal(GUIManager.GUISTATE.COMBAT, g.currentState);
        Play.Walk(1, 0, 2);
        Assert.NotEqual(at, p.transform.position);
        // Once the talk has ended, walking back into the character opens the dialogue again.
        Play.Walk(-1, 0, 2);
        Assert.Equal(GUIManager.GUISTATE.DIALOGUE, g.currentState);
    }
}

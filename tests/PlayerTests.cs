/*
 * Starts Town and checks the player against the game state: movement stops outside PLAYING and
 * after StopPlayer, the pause key switches the pause screen and time scale, the HUD follows the
 * stats, and death events fire once. Everything goes through GameManager's singleton.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameManager;

public class PlayerTests
{
    [Fact]
    public void MovesOnlyWhenFree()
    {
        var p = Play.Town();
        // Walks right for one frame and returns x; each free frame adds 2.
        float X() { Play.Walk(1, 0, 1); return p.transform.position.x; }
        Assert.Equal(2, X(), 3);
        get().SetState(GAMESTATE.DIALOGUE);
        Assert.Equal(2, X(), 3);
        get().SetState(GAMESTATE.PAUSED);
        Assert.Equal(2, X(), 3);
        get().SetState(GAMESTATE.PLAYING);
        Assert.Equal(4, X(), 3);
        // StopPlayer keeps the player still even though the state is PLAYING.
        Scenes.Add<ActivateBossScript>(p.gameObject).StopPlayer();
        Assert.Equal(4, X(), 3);
    }

    [Fact]
    public void PauseKeyPausesAndResumes()
    {
        Play.Town();
        var gm = get();
        var g = GUIManager.get();
        string log = "";
        // Each prefab appends its letter when instantiated under GameManager and "?" otherwise, so
        // the log records both the order and the parenting.
        GameObject Pf(string s) => Host.Prefab(s, o => log += o.transform.parent == gm.transform ? s : "?");
        gm.pauseSfxPf = Pf("P");
        gm.unPauseSfxPf = Pf("U");
        Play.Press("PauseKey");
        Assert.True(g.pausedGUI.activeSelf && !g.combatText.activeSelf && Time.timeScale == 0 && log == "P");
        Play.Press("PauseKey");
        Assert.True(!g.pausedGUI.activeSelf && g.combatText.activeSelf && Time.timeScale == 1 && log == "PU");
        // Pausing also works while in DIALOGUE.
        gm.SetState(GAMESTATE.DIALOGUE);
        Play.Press("PauseKey");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void HudFollowsTheStats()
    {
        var p = Play.Town();
        var s = p.stats;
        string Hp() => string.Concat(Scenes.hpDigits.Where(i => i.gameObject.activeSelf).Select(i => i.sprite.name));
        string T() => Hp() + " " + Scenes.manaBar.myRect.localScale.y + " " + Scenes.armor.text + " " + Scenes.attack.text;
        Assert.Equal("100/100 0.75 5 10", T());
        s.TakeDamage(43);
        s.maxHealth = 90;
        s.currentMana = 30;
        s.armor = 7;
        p.GetComponent<CombatController>().meleeDamage = 12;
        Play.Frames(1);
        // 100 - 43 = 57, shown against the new maximum of 90.
        Assert.Equal("57/90 0.5 7 12", T());
        s.TakeDamage(60);
        Play.Frames(1);
        // 57 - 60 would be -3, but the digits stop at 0.
        Assert.Equal("0/90", Hp());
    }

    [Fact]
    public void DeathEventsRunOnce()
    {
        var s = Play.Town().stats;
        int n = 0;
        LevelManager.get().deathEvents.AddListener(() => n++);
        // 99 damage leaves 1 health; the next point reaches 0 and fires the event, and later
        // damage does not fire it again.
        s.TakeDamage(99);
        Assert.Equal(0, n);
        s.TakeDamage(1);
        Assert.Equal(1, n);
        s.TakeDamage(5);
        Assert.Equal(1, n);
    }
}

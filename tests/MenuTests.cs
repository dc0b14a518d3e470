using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static GUIManager;

public class MenuTests
{
    [Fact]
    public void MenuWrapsAndRunsTheSelection()
    {
        Play.MainMenu();
        var i = Scenes.menu.imageList;
        Play.Walk(0, 1, 8);
        // Only the selected entry's image is enabled. Entry 1 quits and entry 0 loads Boot.
        Assert.True(!i[0].enabled && i[1].enabled);
        Play.Press("ActionButton");
        Assert.True(Application.isQuitting);
        Play.Walk(0, -1, 5);
        // The selection wraps rather than sticking at either end.
        Assert.True(i[0].enabled && !i[1].enabled);
        Play.Press("ActionButton");
        Assert.Equal("Boot", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GuiShowsOnePanelPerState()
    {
        Play.Town();
        var g = get();
        string On(GUISTATE s)
        {
            g.SetState(s);
            return (g.combatText.activeSelf ? "C" : "") + (g.dialogueGUI.activeSelf ? "D" : "") + (g.pausedGUI.activeSelf ? "P" : "");
        }
        Assert.Equal("P", On(GUISTATE.PAUSED));
        Assert.Equal("D", On(GUISTATE.DIALOGUE));
        // NONE leaves the panels of the previous state as they were.
        Assert.Equal("D", On(GUISTATE.NONE));
        Assert.Equal("C", On(GUISTATE.COMBAT));
    }

    [Fact]
    public void HudFitsTheScreen()
    {
        Screen.width = 800;
        Play.Town();
        // The HUD takes the screen width once at startup, so a later change does not resize it.
        Screen.width = 1280;
        Assert.Equal(new Vector2(800, 720), GameWorldHud.get().GetComponent<RectTransform>().sizeDelta);
    }

    [Fact]
    public void EffectsPlayAndSpawn()
    {
        Play.Town();
        Random.InitState(1);
        var l = new[] { new List<GameObject>(), new(), new() };
        var c = new AudioClip();
        AudioSource a = null;
        GameObject s = null;
        Host.Build(() =>
        {
            // Only the source at x=100 may spawn sounds; the one at x=200 must stay silent.
            for (int k = 0; k < 2; k++)
                Scenes.Add<AmbientSoundUtility>(Scenes.Obj("", 100 + 100 * k), u => { u.TimeBetweenSfx = .2f; u.SfxPfs.Add(Host.Prefab("", l[k].Add)); });
            Scenes.Add<RandomExplosionsEffect>(Scenes.Obj("", 50, 50), e => { e.explosionRadius = 2; e.explosivePrefabs.Add(Host.Prefab("", l[2].Add)); });
            s = Scenes.Obj("");
            a = Scenes.Add<AudioSource>(s);
            Scenes.Add<RandomAudioOnStartUtiltiy>(s, r => r.randomizedAudio.Add(c));
            // The .35 timer must outlive 3 frames but not 10.
            Scenes.Add<SelfDestruct>(s, d => d.timer = .35f);
        });
        Play.Frames(3);
        Assert.True(s != null && a.clip == c && a.isPlaying);
        Play.Frames(7);
        Assert.True(s == null && l[0].Count > 2 && l[1].Count == 0 && l[2].Count > 2);
        // Explosions land within radius 2 of the centre and never exactly on it.
        Assert.All(l[2], e => Assert.InRange(Vector3.Distance(e.transform.position, new Vector3(50, 50, 0)), .01f, 2));
    }
}

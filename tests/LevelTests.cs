using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    static Vector3 V(float x, float y) => new Vector3(x, y, 0);
    static AudioSource Src() => MusicManager.get().GetComponent<AudioSource>();
    /// <summary>
    /// Level music must be the named clip, looping and playing.
    /// </summary>
    static void Music(string n) { Assert.Equal(n, Src().clip.name); Assert.True(Src().loop && Src().isPlaying); }

    [Fact]
    public void ExitLoadsNextLevelAtEntrance()
    {
        PlayerInput p = Play.Town();
        // These objects must survive the scene change as the very same instances.
        Object[] keep = { GameManager.get(), GUIManager.get(), GameWorldHud.get(), MusicManager.get(), CameraManager.get(), p };
        p.transform.position = V(30, 0);
        Play.Frames(1);
        Assert.NotNull(GameWorldHud.get().GetComponentInChildren<SelfDestruct>());
        // The exit waits before switching: still Town after 9 frames, Dungeon by 12.
        Play.Frames(8);
        Assert.Equal("Town", SceneManager.GetActiveScene().name);
        Play.Frames(3);
        Assert.Equal("Dungeon", SceneManager.GetActiveScene().name);
        // The player must arrive at the Dungeon entrance at (-20,0).
        Assert.Equal(V(-20, 0), p.transform.position);
        Assert.Equal(keep, new Object[] { GameManager.get(), GUIManager.get(), GameWorldHud.get(), MusicManager.get(), CameraManager.get(), GameManager.get().player });
        Assert.All(keep, o => Assert.True(o != null));

        // An entry name with no match puts the player at the origin on load.
        p.GetComponent<PlayerLevelTransitionHandler>().SetEntryRefName("Nowhere");
        p.transform.position = V(5, 5);
        SceneManager.LoadScene("Dungeon");
        Play.Frames(1);
        Assert.Equal(V(0, 0), p.transform.position);
    }

    [Fact]
    public void EachLevelLoopsItsMusic()
    {
        Play.Town();
        Music("TownPeaceful");
        Play.Dungeon();
        Music("DungeonDark");
    }

    [Fact]
    public void BossZoneRunsOnceForThePlayer()
    {
        PlayerInput p = Play.Dungeon();
        // An Enemy already standing in the zone must not trigger it; only the player does.
        Host.Build(() => { GameObject g = Scenes.Obj("Bat", 40, 0, null, "Enemy"); Scenes.Add<Rigidbody2D>(g); Scenes.Add<BoxCollider2D>(g); });
        Play.Frames(1);
        Music("DungeonDark");
        Assert.True(p.enabled);
        p.transform.position = V(40, 0);
        Play.Frames(1);
        Music("Panic");
        Assert.True(MusicManager.get().gameObject.activeSelf);
        // The boss intro disables player input, so walking leaves the player in place.
        Assert.False(p.enabled);
        Play.Walk(1, 0, 2);
        Assert.Equal(V(40, 0), p.transform.position);
        // After leaving and re-entering, the music set here stays, because the zone fires only
        // once.
        MusicManager.get().playClipLooped("DungeonDark");
        p.transform.position = V(50, 0);
        Play.Frames(1);
        p.transform.position = V(40, 0);
        Play.Frames(1);
        Music("DungeonDark");
    }

    [Fact]
    public void LightZoneSwitchesToRegisteredLights()
    {
        PlayerInput p = Play.Town();
        LightManager lm = LightManager.get();
        // Town registers exactly one extra light. It stays off until the player enters the zone at
        // (0,-20).
        Light l = Assert.Single(lm.lights);
        Assert.False(l.gameObject.activeSelf);
        p.transform.position = V(0, -20);
        Play.Frames(1);
        Assert.False(lm.mainLight.enabled);
        Assert.True(l.gameObject.activeSelf);
        p.transform.position = V(0, 0);
        Play.Frames(1);
        Assert.True(lm.mainLight.enabled);
        Assert.False(l.gameObject.activeSelf);

        LightUtility u = null;
        Host.Build(() => u = Scenes.Add<LightUtility>(Scenes.Obj("Torch"), t => t.myLight = Scenes.Add<Light>(t.gameObject)));
        // The light becomes the player flashlight and joins the registered lights, and its object
        // is hidden.
        u.SpecialPlayerBoot();
        Assert.Same(u.myLight, lm.playerFlashLight);
        Assert.Contains(u.myLight, lm.lights);
        Assert.False(u.gameObject.activeSelf);
    }

    [Fact]
    public void QuitKeyDestroysPersistentObjectsAndQuits()
    {
        PlayerInput p = Play.Town();
        // Quitting must destroy every persistent object, the camera helper included.
        Object[] all = { GameManager.get(), GUIManager.get(), GameWorldHud.get(), MusicManager.get(), CameraManager.get(), CameraManager.get().VChelper, p };
        Play.Press("QuitKey");
        Assert.All(all, o => Assert.True(o == null));
        Assert.True(Application.isQuitting);
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class BootTests
{
    [Fact]
    public void StartInTheMainMenuSpawnsThePlayerAndLoadsTheFirstLevel()
    {
        PlayerInput player = Play.Town();

        Assert.Equal("Town", SceneManager.GetActiveScene().name);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        Assert.Same(LevelManager.get(), GameManager.get().getLevelManager());
        Assert.Same(LightManager.get(), GameManager.get().lmRef);
        Assert.Equal("TownPeaceful", GameManager.get().getLevelManager().DefaultLevelMusicName);
        Play.Walk(1, 0, 2);
        Play.Frames(1);
        // One frame after moving, the camera helper must sit exactly on the player, so the follow
        // has no lag.
        Assert.Equal(player.transform.position, CameraManager.get().VChelper.transform.position);
    }
}

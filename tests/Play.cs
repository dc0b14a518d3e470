using UnityEngine;
using UnityEngine.SceneManagement;

// The game's classes keep static singletons, as Unity scripts do: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the start program does: its scenes, frames of 0.1 s, typed input.</summary>
static class Play
{
    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++) Host.Frame(0.1f);
    }

    public static void Press(string button)
    {
        Input.pressed.Add(button);
        Frames(1);
    }

    public static void Walk(float horizontal, float vertical, int frames)
    {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        Frames(frames);
        Input.axes.Clear();
    }

    public static void MainMenu()
    {
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Host.Frame(0);
    }

    /// <summary>Start chosen in the main menu: Boot spawns the player and loads Town.</summary>
    public static PlayerInput Town()
    {
        MainMenu();
        Press("ActionButton");
        Frames(3);
        return GameManager.get().player;
    }

    /// <summary>Town, then its exit to Dungeon.</summary>
    public static PlayerInput Dungeon()
    {
        PlayerInput player = Town();
        player.transform.position = new Vector3(30, 0, 0);
        Frames(13);
        return player;
    }
}

using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the host's part. It loads the main menu, then reads one frame a line from
/// standard input (bare words press buttons, Name=value sets an axis, a number N alone runs N
/// frames) and prints what the screen shows after each line.
/// </summary>
public static class Program
{
    const float FrameSeconds = 0.1f;

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        Host.Frame(0);
        Console.WriteLine(Status());
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            int frames = 1;
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] axis = word.Split('=');
                if (axis.Length == 2) Input.axes[axis[0]] = float.Parse(axis[1]);
                else if (int.TryParse(word, out int n)) frames = n;
                else Input.pressed.Add(word);
            }
            for (int i = 0; i < frames && !Application.isQuitting; i++) Host.Frame(FrameSeconds);
            Console.WriteLine(Status());
        }
    }

    static string Status()
    {
        if (Application.isQuitting) return "quit";
        string scene = SceneManager.GetActiveScene().name;
        GameManager gm = GameManager.get();
        if (gm == null || gm.player == null)
            return $"[{scene}]" + (Scenes.menu != null ? " menu: " + (Scenes.menu.CurrentSelection == 0 ? "> Start   Quit" : "  Start > Quit") : "");
        AudioSource music = MusicManager.get().GetComponent<AudioSource>();
        DialogueWindowData dialogue = DialogueWindowData.get();
        string hp = string.Concat(Scenes.hpDigits.Where(d => d.gameObject.activeSelf).Select(d => d.sprite.name));
        return $"[{scene}] player {gm.player.transform.position} | gui {GUIManager.get().currentState} | HP {hp}"
            + $" | mana {Scenes.manaBar.myRect.localScale.y:0.##} | gold {Scenes.gold.text} | armor {Scenes.armor.text} | attack {Scenes.attack.text}"
            + $" | spell {(Scenes.spell.text == "" ? "-" : Scenes.spell.text)} | music {(music.isPlaying ? music.clip.name : "-")}"
            + (dialogue.IsActive() ? $" | {dialogue.characterName.text}: \"{dialogue.conversation.text}\"" : "");
    }
}

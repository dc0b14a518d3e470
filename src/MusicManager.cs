using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Persistent music player: plays its clips by name on this object's AudioSource.
/// </summary>
public class MusicManager : MonoBehaviour
{
    private static MusicManager ins;
    public List<AudioClip> clips = new List<AudioClip>();
    AudioSource source;

    void Awake()
    {
        ins = this;
        DontDestroyOnLoad(gameObject);
        source = GetComponent<AudioSource>();
    }

    public static MusicManager get()
    {
        return ins;
    }

    public void playClipLooped(string clipName)
    {
        source.clip = clips.Find(c => c.name == clipName);
        source.loop = true;
        source.Play();
    }

    public void stopClip()
    {
        source.Stop();
    }
}

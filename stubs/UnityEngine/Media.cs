// Stand-in for the Unity engine: UI, media, input, events and scenes, as plain data with no drawing
// or sound.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture2D : Object { }
    public class AudioClip : Object { }
    public class Light : Behaviour { }
    public class Camera : Behaviour { }
    public class Rigidbody : Component { }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        /// <summary>
        /// Play only sets the flag, and isPlaying stays true after the clip would end. Unity clears
        /// it when a non-looping clip finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class Input
    {
        /// <summary>Set by the host: buttons pressed this frame, and the axes' values.</summary>
        public static HashSet<string> pressed = new HashSet<string>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<string> released = new HashSet<string>();

        public static bool GetButtonDown(string name) => pressed.Contains(name);
        /// <summary>A button pressed in one frame is released in the next.</summary>
        public static bool GetButtonUp(string name) => released.Contains(name);
        public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;

        internal static void NextFrame() { released = pressed; pressed = new HashSet<string>(); }
        internal static void Clear() { pressed.Clear(); released.Clear(); axes.Clear(); }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string active;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        /// <summary>Loads at the end of the frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) { Host.sceneToLoad = sceneName; }
        public static Scene GetActiveScene() => new Scene { name = active };

        internal static void Loaded(string name) { sceneLoaded?.Invoke(new Scene { name = name }, LoadSceneMode.Single); }
        internal static void Clear() { sceneLoaded = null; active = null; }
    }
}

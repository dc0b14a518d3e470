/*
 * Per-scene level singleton. Start records the scene name, registers the first instance, destroys
 * and clears persistentObjects, and starts the scene's looped default music. GameManager finds it
 * by tag on each scene load. findEntrance resolves the entrance name that an ExitLevelTrigger
 * stored into EntranceData. RunSpecialDeathEvents fires the UnityEvent that is set in the
 * inspector.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class LevelManager : MonoBehaviour
{
    string LevelName;

    [Header("Light Info")]
    public LightManager lightManagerRef;

    [Header("Back-Up Level Entry")]
    public Transform respawnPos;
    /// <summary>
    /// Inspector slot for the default respawn point, kept next to respawnPos.
    /// </summary>
    public Transform defaultRespawnPos;

    [Header("Special OnDeath Level Events")]
    public UnityEvent deathEvents;

    [Header("Camera Info")]
    public Collider2D defaultCameraBounds;
    public LevelData levelData;

    /// <summary>
    /// Public static instance that get returns; setSingleton fills it.
    /// </summary>
    public static LevelManager ins;

    [Header("Debugging Info")]
    public bool DebugMode = false;

    [Header("Music Info")]
    public string DefaultLevelMusicName = "TownPeaceful";

    [Header("PersistentObjects: Not Working")]
    public List<GameObject> persistentObjects = new List<GameObject>();
    public List<GameObject> loadedObjects = new List<GameObject>();
    public List<GameObject> debugObjects = new List<GameObject>();

    void Start()
    {
        this.LevelName = SceneManager.GetActiveScene().name;
        setSingleton(this);
        foreach(GameObject g in persistentObjects){

        }
        // Anything still listed is destroyed before the list is cleared.
        foreach(GameObject g in persistentObjects){
            Destroy(g);
        }
        //make sure it has nothing.
        persistentObjects.Clear();
        // MusicManager must already exist when this Start runs.
        MusicManager.get().playClipLooped(DefaultLevelMusicName);
    }

    //supposed to be an singleton
    public static LevelManager get()
    {
        return ins;
    }

    /// <summary>
    /// Linear search by name. The first EntranceData whose name matches is returned; with no match,
    /// or an empty library, the result is null.
    /// </summary>
    public EntranceData findEntrance(string exitName)
    {
        foreach (EntranceData e in levelData.entranceLibrary)
        {
            if (e.name == exitName)
            {
                return e;
            }
        }
        return null;
    }
    /// <summary>
    /// The first LevelManager to register stays; any different later one destroys its own
    /// GameObject.
    /// </summary>
    public static void setSingleton(LevelManager single)
    {
        if (ins == null)
        {
            ins = single;
        }
        else if (ins != null && ins != single)
        {
            Destroy(single.gameObject);
        }
    }

    public void LoadPersistent(){
    }

    public void SavePeristent(){
    }


    public void clearData(){
    }

    public void RunSpecialDeathEvents(){
        // Calls whatever listeners are wired to deathEvents in the inspector.
        deathEvents.Invoke();
    }


}

/*
 * Persistent HUD singleton. Start registers the first instance and keeps it across scene loads,
 * and later duplicates destroy themselves. GameManager destroys it when the game quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameWorldHud : MonoBehaviour {
    private static GameWorldHud ins;

	// Use this for initialization
	void Start () {
        setSingleton(this);
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public static GameWorldHud get()
    {
        return ins;
    }

    /// <summary>
    /// First registration wins; a different later instance is destroyed.
    /// </summary>
    public static void setSingleton(GameWorldHud single)
    {
        if (ins == null) {
            ins = single;
        }else if(ins !=null && ins != single){
            Destroy(single.gameObject);
        }
    }
}

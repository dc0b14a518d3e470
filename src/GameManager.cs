/*
 * Persistent game singleton. It spawns the player, follows scene loads and keeps the game state
 * (PLAYING, PAUSED or DIALOGUE) in step with GUIManager, the player's input and Time.timeScale.
 * Awake, OnEnable, Start and OnSceneLoaded all go through GameManagerSet, so the first instance
 * stays and duplicates destroy themselves. Start spawns the player, registers it with the camera
 * helper and loads FirstLevel. Each later scene load finds that scene's LevelManager and
 * LightManager by tag again, and moves the player to the entry spot that an ExitLevelTrigger
 * stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class GameManager : MonoBehaviour
{
    public enum GAMESTATE
    {
        PAUSED,
        PLAYING,
        DIALOGUE
    };

    /// <summary>
    /// Static instance that get returns. RunQuitGameProcedure clears it, so a new manager can
    /// register afterwards.
    /// </summary>
    private static GameManager gm;

    public GameObject playerPrefab;
    public Transform spawnLoc;

    public CameraManager camManager;


    public string FirstLevel;

    private bool _isPaused;

    public PlayerInput player;

    public GameObject pauseSfxPf;

    public GameObject unPauseSfxPf;

    public LevelManager levelManagerRef;

    public LightManager lmRef;

    bool gameStarted = false;

    /// <summary>
    /// When true, Start also moves the newly spawned player to its stored entrance spot before the
    /// first level loads.
    /// </summary>
    public bool RunSubBoot;
    void Awake()
    {
        GameManagerSet(this);
    }

    void OnEnable(){
        GameManagerSet(this);
        SceneManager.sceneLoaded += OnSceneLoaded;
        // Objects tagged LevelManager and LightManager must exist in the scene when this runs;
        // otherwise the GetComponent calls throw.
        levelManagerRef = GameObject.FindGameObjectWithTag("LevelManager").GetComponent<LevelManager>();
        GameObject go = GameObject.FindGameObjectWithTag("LightManager");
        this.lmRef = go.GetComponent<LightManager>();
    }

    void OnDisable(){
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }
    /// <summary>
    /// Runs after every scene load. It refreshes the references for each scene and places the
    /// player at the entrance that was chosen before the transition.
    /// </summary>
    void OnSceneLoaded(Scene scene, LoadSceneMode mode){
        GameManagerSet(this);
        levelManagerRef = GameObject.FindGameObjectWithTag("LevelManager").GetComponent<LevelManager>();
        GameObject go = GameObject.FindGameObjectWithTag("LightManager");
        this.lmRef = go.GetComponent<LightManager>();
        if(player!=null){
        PlayerLevelTransitionHandler h = player.gameObject.GetComponent<PlayerLevelTransitionHandler>();
        if(h!=null){
            h.getEntranceSpotAndMove();
        }
        }
        else {
        Debug.LogError("Player not found. Gamemanager: OnSceneLoaded");
    }
    }

    private void PlayerSubBoot(){
        if(player!=null){
        PlayerLevelTransitionHandler h = player.gameObject.GetComponent<PlayerLevelTransitionHandler>();
            if (h != null)
            {
                h.getEntranceSpotAndMove();
            }
        }else
        {
            Debug.LogError("Player not found. Gamemanager: OnSceneLoaded");
        }
    }

    //this could be split up into multiple managers
    public void Start()
    {
        // Calling GameManagerSet again covers the case where this object's Awake ran after another
        // manager had already registered.
        GameManagerSet(this);
        DontDestroyOnLoad(this.gameObject);
        curstate = GAMESTATE.PLAYING;

        GameObject go = GameObject.FindGameObjectWithTag("LightManager");
        this.lmRef = go.GetComponent<LightManager>();

        GameObject tempInstanceReference;
        // Without a spawnLoc, the player appears at the GameManager's own position and rotation.
        if(spawnLoc==null){
          tempInstanceReference = Instantiate(playerPrefab, this.gameObject.transform.position, this.gameObject.transform.rotation);

        }else{
            tempInstanceReference = Instantiate(playerPrefab, spawnLoc.position, spawnLoc.rotation);

        }
        this.player = tempInstanceReference.GetComponent<PlayerInput>();
        // Calling Start directly readies the player before it is used below. Unity still calls
        // Start itself before the player's first Update.
        this.player.Start();

        if(this.RunSubBoot){
            this.PlayerSubBoot();
        }
        if (this.player == null)
        {
            Debug.Log("WARNING: Player not attached to game manager.");
        }
        // The camera helper follows this transform from now on.
        camManager.VChelper.RegisterPlayerTrans(this.player.gameObject.transform);


        gameStarted = true;

        // The first level is loaded after the player exists, so OnSceneLoaded can place it.
        SceneManager.LoadScene(FirstLevel);

    }
    void Update()
    {
        if(Input.GetButtonDown("QuitKey")){
          RunQuitGameProcedure();
        }
    }

    /// <summary>
    /// Destroys every persistent manager and the player, then quits.
    /// </summary>
    public void RunQuitGameProcedure()
    {
        Destroy(GameWorldHud.get().gameObject);
        Destroy(GUIManager.get().gameObject);
        Destroy(this.player.gameObject);
        Destroy(MusicManager.get().gameObject);

        Destroy(LevelManager.get().gameObject);
        Destroy(LightManager.get().gameObject);
        Destroy(CameraManager.get().VChelper.gameObject);
        Destroy(CameraManager.get().gameObject);
        // Application.Quit is ignored in the Unity editor, so in the editor only the destroys and
        // the reset of gm take effect.
        Application.Quit();
        gm = null;
        Destroy(this.gameObject);
    }

    public static GameManager get()
    {
        return gm;
    }

    public void RegisterSelf()
    {
        gm = this;
    }

    /// <summary>
    /// Toggles the pause state. The pause or unpause sound prefab is instantiated as a child of
    /// this object.
    /// </summary>
    public void pauseUnpause() // should be on canvas events probably
    {
        if (this.curstate == GAMESTATE.PAUSED)
        {
            Instantiate(unPauseSfxPf, this.gameObject.transform);

            // SetState only restores the combat GUI when leaving DIALOGUE, so unpausing sets
            // COMBAT directly below.
            this.SetState(GAMESTATE.PLAYING);
            Time.timeScale = 1;
            GUIManager.get().SetState(GUIManager.GUISTATE.COMBAT);
        }
        else
        {
            Instantiate(pauseSfxPf, this.gameObject.transform);
            this.SetState(GAMESTATE.PAUSED);
            // Scaled time stops, which freezes Time.deltaTime-based timers such as
            // ExitLevelTrigger's.
            Time.timeScale = 0;

            
        }

    }

    public bool isPaused()
    {
        if (this.curstate == GAMESTATE.PAUSED)
        {
            return true;
        }
        return false;
    }

	public bool isInDialogue()
	{
		if (this.curstate == GAMESTATE.DIALOGUE)
		{
			return true;
		}
		return false;
	}



    /// <summary>
    /// Toggles dialogue. DialogueWindowData.Next calls this while the state is DIALOGUE, so the
    /// game returns to PLAYING.
    /// </summary>
    public void dialogueButton() // Should be on canvas events probably
    {
        if (this.curstate == GAMESTATE.DIALOGUE)
        {
			this.SetState(GAMESTATE.PLAYING);
            GUIManager.get().SetState(GUIManager.GUISTATE.COMBAT);
        }
        else
        {
			this.SetState(GAMESTATE.DIALOGUE);
        }

    }

    /// <summary>
    /// Moves to newstate and updates the GUI, the player's input and the time scale to match. The
    /// checks run against the old curstate before it is overwritten.
    /// </summary>
    public void SetState(GAMESTATE newstate)
    {
		// Leaving dialogue, for example from DIALOGUE to PLAYING, shows the combat GUI, unpauses
		// the player and sets timeScale back to 1.
		if(this.curstate==GAMESTATE.DIALOGUE && newstate != GAMESTATE.DIALOGUE)
		{
			GUIManager.get().SetState(GUIManager.GUISTATE.COMBAT);
            player.unSetPaused();
            Time.timeScale = 1;
		}

        if (newstate == GAMESTATE.DIALOGUE) {
            GUIManager.get().SetState(GUIManager.GUISTATE.DIALOGUE);
            player.pauseInput();
        }

        // When PAUSED is requested while already PAUSED, the combat GUI is shown and the method
        // returns early. curstate stays PAUSED.
        if ((this.curstate == GAMESTATE.PAUSED) && newstate == GAMESTATE.PAUSED)
        {
            GUIManager.get().SetState(GUIManager.GUISTATE.COMBAT);
            return;
        }
        this.curstate = newstate;

        if (newstate == GAMESTATE.PAUSED)
        {
                    GUIManager.get().SetState(GUIManager.GUISTATE.PAUSED);
        }
    }

    /// <summary>
    /// Before Start sets PLAYING, this holds the enum's first member, PAUSED, so isPaused returns
    /// true.
    /// </summary>
    GAMESTATE curstate;
    void OnApplicationFocus(bool hasFocus)
    {

    }

    void OnApplicationPause(bool pauseStatus)
    {
    }
    public LevelManager getLevelManager()
    {
        // Unity's overloaded equality treats a destroyed LevelManager as null, so in that case
        // this returns a real null.
        if (levelManagerRef != null)
        {
            return levelManagerRef;
        }
        return null;
    }

    /// <summary>
    /// The first GameManager to call this is kept; any other instance has its GameObject destroyed.
    /// A second call from the same instance does nothing.
    /// </summary>
    public static void GameManagerSet(GameManager gameM)
    {
        if (gm == null)
        {
            gm = gameM;
        }
        else if (gm != null && gm != gameM)
        {
            Destroy(gameM.gameObject);
        }
    }


}

/*
 * Persistent GUI singleton that shows one of three panels (combat text, dialogue or pause)
 * depending on the state GameManager gives it. Start makes sure the dialogue window registers its
 * static instance even though that window begins hidden. It then moves to COMBAT.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
     public enum GUISTATE { COMBAT, DIALOGUE, PAUSED, NONE};

	/// <summary>
	/// The first instance to register wins; any later instance destroys its own GameObject.
	/// </summary>
	static GUIManager gm;

    public GUISTATE currentState;
    public GameObject combatText;
    public GameObject dialogueGUI;
    public GameObject pausedGUI;
    public GameObject shopData;

	void Awake()
	{
		setSingleton(this);
	}


	// Use this for initialization
	void Start()
	{
		
		// Destroy is deferred until the end of the frame, so a duplicate still runs the rest of
		// this Start.
		setSingleton(this);
		DontDestroyOnLoad(gameObject);

		// The panel is switched on and the window's Start is called directly, so
		// DialogueWindowData.get works right away. Without this it would only work after the panel
		// is first shown.
		dialogueGUI.SetActive(true);
		DialogueWindowData dialogueData = dialogueGUI.gameObject.GetComponent<DialogueWindowData>();
		dialogueData.Start();
		dialogueGUI.SetActive(false);
		SetState(GUISTATE.COMBAT);
	}

	// Update is called once per frame
	void Update()
	{

	}

	public void SetState(GUISTATE newState)
	{
		this.currentState = newState;

		switch (currentState)
		{
			case GUISTATE.COMBAT:
				combatText.gameObject.SetActive(true);
				dialogueGUI.gameObject.SetActive(false);
				pausedGUI.gameObject.SetActive(false);
				break;
			case GUISTATE.DIALOGUE:
				combatText.gameObject.SetActive(false);
				dialogueGUI.gameObject.SetActive(true);
				pausedGUI.gameObject.SetActive(false);
				break;
			case GUISTATE.PAUSED:
				combatText.gameObject.SetActive(false);
				dialogueGUI.gameObject.SetActive(false);
				pausedGUI.gameObject.SetActive(true);
				break;
            // NONE leaves every panel as it already is.
            case GUISTATE.NONE:
                break;
            default:
                Debug.Log("Default case");
                break;
		}
	}

	public static GUIManager get()
	{
		return gm;
	}

	public static void setSingleton(GUIManager single)
	{
		if (gm == null)
		{
			gm = single;
		}
		else if (gm != null && gm != single)
		{
			Destroy(single.gameObject);
		}
	}
}

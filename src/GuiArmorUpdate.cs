/*
 * Each frame, shows the player's armor value in this object's Text. Start finds the
 * PlayerStatistics on GameManager's player.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuiArmorUpdate : MonoBehaviour
{
	public PlayerStatistics stats;
	public PlayerInput player;
	public Text myText;
	// Use this for initialization
	void Start()
	{
		player = GameManager.get().player;
		stats = player.GetComponent<PlayerStatistics>();
		myText = GetComponent<Text>();
		// A missing stats component is logged here, and then logged again on every frame by
		// Update.
		if(stats==null){
			Debug.LogError("Armor GUI Update ALERT: Cannot find player stats.");
		}
	}

	// Update is called once per frame
	void Update()
	{
		if(stats==null){
			Debug.Log("Armor GUI Update ALERT: Cannot find player stats.");
			return;
		}
				myText.text = "" + stats.armor;
		}
}

/*
 * Each frame, shows the player's melee damage in this object's Text. Start finds the
 * CombatController on GameManager's player.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuiAttackUpdate : MonoBehaviour
{
	public CombatController combatStats;
	public PlayerInput player;
	public Text myText;
	// Use this for initialization
	void Start()
	{
		player = GameManager.get().player;
		combatStats = player.GetComponent<CombatController>();
		myText = GetComponent<Text>();
		if(combatStats==null){
			Debug.LogError("Attack GUI ALERT: Cannot find player stats.");
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Skips the text update and logs while the player has no CombatController.
		if(combatStats==null){
			Debug.Log("Attack GUI Update ALERT: Cannot find player stats.");
			return;
		}
		myText.text = "" + combatStats.meleeDamage;

	}
}

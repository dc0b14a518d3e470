using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's gold and refreshes it every frame.
/// </summary>
public class GoldCounterGui : MonoBehaviour
{
	PlayerInput player;
	public PlayerInventory inventory;
	public Text textOb;
	// Use this for initialization
	void Start()
	{
		player = GameManager.get().player;
		// PlayerInventory must sit on the same object as PlayerInput.
		inventory = player.GetComponent<PlayerInventory>();
		textOb = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update()
	{
		textOb.text = "" + inventory.gold;

	}
}

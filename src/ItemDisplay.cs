using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Copies entries from XMLManager's item database into this itemDB.
/// </summary>
public class ItemDisplay : MonoBehaviour {
    public ItemDataBase itemDB;
    public Text mytext;
	// Use this for initialization
	void Start () {
		
	}

    public void Load() {
        // This only appends and never clears, so calling it twice lists each entry twice.
        foreach (ItemEntry entry in XMLManager.ins.itemDB.list)
        {
            itemDB.list.Add(entry);
        }
    }
    public void Display(ItemEntry item) {
        itemDB.list.Add(item);
    }
	// Update is called once per frame
	void Update () {
		
	}
}

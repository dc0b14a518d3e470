using UnityEngine;
public class PlayerInventory : MonoBehaviour {
    public int gold = 100;
    // Use this for initialization
    void Start() {
    
    }
    
    // Update is called once per frame
    void Update() {
		
	}
    /// <summary>
    /// Neither method clamps, so gold can go negative if SubtractGold is called without CanSpend.
    /// </summary>
    public void AddGold(int amt) {
        gold += amt;
    }
    public void SubtractGold(int amt) {
        gold -= amt;
    }
    /// <summary>
    /// Returns true only if some gold would remain. With 100 gold, 99 passes and 100 fails.
    /// </summary>
    public bool CanSpend(int amt) {
        if (this.gold - amt <= 0){ return false; }
        return true;
    }

}

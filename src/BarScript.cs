/*
 * Each frame, this sets the y scale of myRect to the player's mana ratio, using the stats that
 * Start takes from GameManager's player. For example, 30 of 60 mana gives a bar at half height.
 */
using UnityEngine;
using UnityEngine.UI;
public class BarScript : MonoBehaviour
{
    private float BarObject;
    public RectTransform myRect;
    public PlayerStatistics myStats;
	private float currentPercent=1f;
	private float maxPercent=1f;

    void Start()
    {
		myStats = GameManager.get().player.stats;
    }

	void Update()
	{
    	float currentM = myStats.currentMana;
    	float maxM = myStats.maxMana;
		currentPercent = currentM / maxM;
		myRect.localScale = new Vector3(1, currentPercent, 1);
	}
}

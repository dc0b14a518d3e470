using UnityEngine;

/// <summary>
/// The player's statistics. The level's special death events run once, when health first reaches
/// zero.
/// </summary>
public class PlayerStatistics : BaseStatistics
{
    public int armor = 0;
    public int currentMana = 60;
    public int maxMana = 60;
    bool deathEventsRun = false;

    public override void TakeDamage(int amt)
    {
        base.TakeDamage(amt);
        if (IsDead() && !deathEventsRun)
        {
            deathEventsRun = true;
            GameManager.get().getLevelManager().RunSpecialDeathEvents();
        }
    }
}

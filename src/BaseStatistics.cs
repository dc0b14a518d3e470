/*
 * Health for damageable characters: TakeDamage subtracts with no lower limit, and IsDead is true
 * at zero or below.
 */
using UnityEngine;

public class BaseStatistics : MonoBehaviour
{
    public int maxHealth = 100;
    public int currentHealth = 100;

    public virtual void TakeDamage(int amt)
    {
        currentHealth -= amt;
    }

    public bool IsDead()
    {
        return currentHealth <= 0;
    }
}

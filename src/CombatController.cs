/*
 * Holds the player's melee damage and its book of spells.
 */
using UnityEngine;

public class CombatController : MonoBehaviour
{
    public int meleeDamage = 10;
    public SpellBook spellBook;
}

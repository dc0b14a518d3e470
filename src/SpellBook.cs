using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The spells the player owns.
/// </summary>
[Serializable]
public class SpellBook
{
    public List<Spell> spells = new List<Spell>();

    /// <summary>
    /// Returns false for a spell already owned; a new one is added and shown in the spell display.
    /// </summary>
    public bool AddSpell(Spell spell)
    {
        if (spells.Contains(spell)) { return false; }
        spells.Add(spell);
        SpellDisplay.Get().UpdateSpellGui(spell.name, spell.icon);
        return true;
    }
}

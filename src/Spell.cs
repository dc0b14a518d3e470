/*
 * ScriptableObject asset describing one spell: its type, name and icon, the object it spawns and
 * that object's speed, and its mana cost, so each spell can be configured as a separate asset.
 */
using UnityEngine;

public class Spell : ScriptableObject
{   
    [SerializeField]
    public SPELLTYPE type;
    [SerializeField]
    public string name;

    [SerializeField]
    public GameObject magicObj;
    public float attackObjectSpeed = 20f;

    [SerializeField]
    public Sprite icon;

    [SerializeField]
    public float ManaCost = 5f;

}

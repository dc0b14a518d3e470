/*
 * Serializable ScriptableObject that holds a spell's type, prefab, icon, mana cost and projectile
 * speed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Item : ScriptableObject
{
	[SerializeField] public SPELLTYPE type;
	[SerializeField]public string name;
	[SerializeField]public GameObject magicObj;
	[SerializeField]public Sprite icon;
	[SerializeField]public float ManaCost=5;
  public float attackObjectSpeed = 20f;

}

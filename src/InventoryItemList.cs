/*
 * Defines one serializable item description and a ScriptableObject asset holding a list of them,
 * so the whole item catalogue can be authored and stored as a single project asset.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InventoryItem
{
    [SerializeField]
    public string itemName = "New Item";
    [SerializeField]
    public Texture2D itemIcon;
    public Rigidbody itemObject;
    public bool isUnique;
    public bool isIndestructible;
    public bool isQuestItem;
    public bool isStackable;
    public bool destroyOnUse;
    public float encumbranceValue;

}


[System.Serializable]
public class InventoryItemList : ScriptableObject
{
    [SerializeField]
    public List<InventoryItem> itemList;
}

/*
 * The item list that XMLManager fills by deserialising items.xml.
 */
using System.Collections.Generic;

[System.Serializable]
public class ItemDataBase
{
    public List<ItemEntry> list = new List<ItemEntry>();
}

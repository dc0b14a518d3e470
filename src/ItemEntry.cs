/// <summary>
/// One named item in the database read from items.xml.
/// </summary>
[System.Serializable]
public class ItemEntry
{
    public string itemName;
}

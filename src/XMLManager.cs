using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the item database from the items.xml file shipped beside the game.
/// </summary>
public class XMLManager : MonoBehaviour
{
    public static XMLManager ins;
    public ItemDataBase itemDB;

    void Awake()
    {
        ins = this;
        LoadItems();
    }

    public void LoadItems()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(ItemDataBase));
        using (FileStream stream = new FileStream(Path.Combine(Application.dataPath, "items.xml"), FileMode.Open))
        {
            itemDB = (ItemDataBase)serializer.Deserialize(stream);
        }
    }
}

using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class ItemTests
{
    [Fact]
    public void ItemDisplayListsTheShippedItems()
    {
        ItemDisplay d = null;
        Host.Build(() =>
        {
            Scenes.Add<XMLManager>(Scenes.Obj("XMLManager"));
            d = Scenes.Add<ItemDisplay>(Scenes.Obj("Items"));
        });
        d.Load();
        var names = XDocument.Load(Path.Combine(Application.dataPath, "items.xml")).Descendants("itemName").Select(e => e.Value);
        // The display must list every itemName in items.xml, in file order.
        Assert.Equal(names, d.itemDB.list.Select(e => e.itemName));
    }
}

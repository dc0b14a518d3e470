/*
 * RunLoot drops a copy of every loot prefab at this object's position and rotation.
 */
using System.Collections.Generic;
using UnityEngine;

public class LootHandler : MonoBehaviour
{
    public List<GameObject> lootPfs = new List<GameObject>();

    public void RunLoot()
    {
        foreach (GameObject pf in lootPfs)
        {
            Instantiate(pf, this.transform.position, this.transform.rotation);
        }
    }
}

/*
 * Serializable container for a level's list of named entrances.
 */
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class LevelData {
    GameObject defaultSpawnSpot;
    [SerializeField]public List<EntranceData> entranceLibrary=new List<EntranceData>();
}

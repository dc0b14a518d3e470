/*
 * Serializable record tying an entrance name and previous level to a spawn point and camera
 * bounds.
 */
using UnityEngine;
using System;



[Serializable]
public class EntranceData
{   
    [SerializeField]
    public string name;
    public string previousLevel;
	public Transform entranceSpot;
	public Collider2D enterCamBounds;
}

/*
 * Serializable inventory entry: an item id with its count.
 */
using UnityEngine;

[System.Serializable]
public class InventoryItem  {

public string id;
public int count = 0;

}

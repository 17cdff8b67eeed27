/*
 * Holds a loot type number, produce name and quest flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class LootType : MonoBehaviour
{
    public int type = 0;
    public string produce;
    public bool quest = false;
}

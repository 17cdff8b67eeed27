/*
 * Two-level dictionary. Reading an outer key through the indexer creates an empty inner map, while
 * the two-key ContainsKey check adds nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    /// <summary>
    /// The indexer hides the base indexer only when called through this type, and it adds the key
    /// on a miss.
    /// </summary>
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key)) Add(key, new Dictionary<T2, T3>());
            Dictionary<T2, T3> tmp;
            TryGetValue(key, out tmp);
            return tmp;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> tmp;
        TryGetValue(key1, out tmp);
        if (tmp == null) return false;
        return tmp.ContainsKey(key2);
    }
}

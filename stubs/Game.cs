// Stand-in for the game's own classes, in the global namespace as in the game: a plain stand-in
// with only the members that the plug-in, the example and the tests use.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The component of an item prefab.
/// </summary>
public class ItemDrop : MonoBehaviour
{
}

public class Humanoid : MonoBehaviour
{
}

public class Trader : MonoBehaviour
{
    public class TradeItem
    {
        public ItemDrop m_prefab;
        public int m_stack;
        public int m_price;
    }

    public List<TradeItem> m_items = new List<TradeItem>();

    /// <summary>
    /// In the game this opens the store with m_items; kept out of line so that patches reach it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Interact(Humanoid character, bool hold, bool alt)
    {
        return false;
    }
}

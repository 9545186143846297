using HarmonyLib;
using Jotunn.Entities;
using System.Collections.Generic;

namespace WeWantEatRice.trader
{
    /// <summary>
    /// Lists items with the game's trader. The game has no call for adding to a trader's stock, so
    /// Trader.Interact is patched to put every listed item in its m_items when the player talks
    /// to it.
    /// </summary>
    public static class TraderClass
    {
        private static readonly List<Trader.TradeItem> TraderItems = new List<Trader.TradeItem>();

        static TraderClass()
        {
            Harmony TraderHarmony = new Harmony(ModItemClass.PluginGUID);
            TraderHarmony.Patch(AccessTools.Method(typeof(Trader), nameof(Trader.Interact)), prefix: new HarmonyMethod(typeof(TraderClass), nameof(addToTrader)));
        }

        /// <summary>
        /// The trader sells Stack of the item for Price coins.
        /// </summary>
        public static void addTraderItems(CustomItem TraderItem, int Stack, int Price)
        {
            TraderItems.Add(new Trader.TradeItem { m_prefab = TraderItem.ItemDrop, m_stack = Stack, m_price = Price });
        }

        /// <summary>
        /// Runs before Trader.Interact; an item already in the trader's list is not added again.
        /// </summary>
        private static void addToTrader(Trader __instance)
        {
            foreach (Trader.TradeItem TraderItem in TraderItems)
            {
                if (!__instance.m_items.Contains(TraderItem))
                {
                    __instance.m_items.Add(TraderItem);
                }
            }
        }
    }
}

/*
 * Registers one item, M150_Rice_DebugItem, from the given asset bundle through addEtc, with no
 * ItemConfig, so this code attaches no crafting recipe to it.
 */
using Jotunn;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;

namespace WeWantEatRice.etc
{
    public static class EtcClass
    {
        public static void addEtc(AssetBundle TargetAssetBundle)
        {
            addDebugItem(TargetAssetBundle);
        }

        private static void addDebugItem(AssetBundle TargetAssetBundle)
        {
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>("M150_Rice_DebugItem");
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true);
            ItemManager.Instance.AddItem(CustomItemObject);
        }
    }
}

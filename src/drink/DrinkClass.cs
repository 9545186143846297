/*
 * Registers two drink items from the given asset bundle with Jotunn's ItemManager. Salt water is
 * added as a bare prefab with no recipe. Pure water is crafted at the cauldron from salt water.
 * addDrink is the entry point and adds salt water first; the pure water recipe names salt water
 * only by its prefab string.
 */
using Jotunn;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System;
using UnityEngine;

namespace WeWantEatRice.drink
{
    public static class DrinkClass
    {
        public static void addDrink(AssetBundle TargetAssetBundle)
        {
            addSaltWater(TargetAssetBundle);
            addWater(TargetAssetBundle);
        }
        private static void addSaltWater(AssetBundle TargetAssetBundle)
        {
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>("M150_SaltWater");
            // Built without an ItemConfig, so this code attaches no crafting recipe or display
            // name to salt water.
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true);
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        private static void addWater(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_PureWater";
            // The leading dollar sign marks a Valheim localization token that is resolved to
            // display text, not shown literally.
            String CustomItemnameLocalizablestring = "$M150_PureWater_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            // Example: three M150_SaltWater at a piece_cauldron yield one pure water, which the
            // rice and dango recipes then consume.
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_SaltWater", Amount = 3}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
    }
}

/*
 * Plugin entry point: when the game loads the plugin, Awake reads one asset bundle embedded in
 * this assembly. It then passes that bundle to six registration routines, which turn its prefabs
 * into items, recipes, conversions and buildable pieces.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;
using WeWantEatRice.ingredients;
using WeWantEatRice.plants;
using WeWantEatRice.tools;
using WeWantEatRice.etc;
using WeWantEatRice.food;
using WeWantEatRice.drink;

namespace WeWantEatRice
{
    [BepInEx.BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInEx.BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Major)]
    internal class ModItemClass : BepInEx.BaseUnityPlugin
    {
        public const string PluginGUID = "zzzGARVITOR_WeWantEatRice_001";
        public const string PluginName = "WeWantEatRice";
        public const string PluginVersion = "0.0.3";
        
        public const string AssetBundleName = "assetwewanteatrice";

        /// <summary>
        /// Filled once in Awake, before any registration call; every add* routine below loads its
        /// prefabs from this bundle.
        /// </summary>
        public static AssetBundle TargetAssetBundle;

        private void Awake()
        {
            TargetAssetBundle = AssetUtils.LoadAssetBundleFromResources(AssetBundleName, typeof(ModItemClass).Assembly);

            // Registration runs in this fixed order: tools come before the ingredients that name
            // those tools as stations, and plants come last.
            EtcClass.addEtc(TargetAssetBundle);
            ToolsClass.addTools(TargetAssetBundle);
            IngredientsClass.addIngredients(TargetAssetBundle);
            FoodsClass.addFoods(TargetAssetBundle);
            DrinkClass.addDrink(TargetAssetBundle);
            PlantsClass.addPlants(TargetAssetBundle);
        }
    }
}

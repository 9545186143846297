/*
 * Checks what the plug-in registered by reading the process-wide ItemManager, PieceManager and
 * PrefabManager singletons after one load in the static constructor. The helpers filter those
 * lists by item or piece name, and each fact asserts counts, amounts, stations or names. Every
 * fact shares that one registration, so a second load would add each entry again and break the
 * counts. The trader fact relies on TraderClass's patch of Trader.Interact.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;
using Xunit;

namespace WeWantEatRice.tests
{
    /// <summary>
    /// Loads the plug-in once per run, as the host does: the class marked [BepInPlugin] added to a
    /// new GameObject, so that its Awake runs.
    /// </summary>
    public class PluginTests
    {
        /// <summary>
        /// Runs once, before the first test; because the managers are static, loading the plug-in
        /// again would duplicate every entry.
        /// </summary>
        static PluginTests()
        {
            Type PluginType = Assembly.Load("WeWantEatRice").GetTypes().Single(t => t.GetCustomAttribute<BepInPlugin>() != null);
            new GameObject("plugin").AddComponent(PluginType);
        }

        /// <summary>
        /// Keeps registration order and gives an empty list when no recipe makes the item.
        /// </summary>
        private static List<RecipeConfig> recipesOf(string Item)
        {
            return ItemManager.Instance.Recipes.Select(r => r.Recipe).Where(r => r.Item == Item).ToList();
        }

        /// <summary>
        /// Single throws when no conversion, or more than one, yields the item, so callers also
        /// check that it is unique.
        /// </summary>
        private static (string FromItem, string Station) conversionTo(string Item)
        {
            return ItemManager.Instance.ItemConversions.Select(c => c.Config).Where(c => c.ToItem == Item).Select(c => (c.FromItem, c.Station)).Single();
        }

        private static PieceConfig pieceOf(string Name)
        {
            return PieceManager.Instance.Pieces.Single(p => p.PiecePrefab.name == Name).Config;
        }

        [Fact]
        public void LoadRegistersEveryPart()
        {
            // Recipes can exceed items because AddItem adds one recipe only for an item built with
            // an ItemConfig, while other recipes arrive through AddRecipe.
            Assert.Equal(24, ItemManager.Instance.Items.Count);
            Assert.Equal(25, ItemManager.Instance.Recipes.Count);
            Assert.Equal(4, ItemManager.Instance.ItemConversions.Count);
            Assert.Equal(9, PieceManager.Instance.Pieces.Count);
            Assert.Single(PrefabManager.Instance.Prefabs);
        }

        [Fact]
        public void IngredientsConvertAndCraftOneForOne()
        {
            Assert.Equal(("GARVITOR_Rice_Raw", "GARVITOR_RiceDryPole"), conversionTo("GARVITOR_Rice_RawDry"));
            Assert.Equal(("GARVITOR_WhiteRice", "windmill"), conversionTo("GARVITOR_RiceFlour"));
            // Two recipes in registration order: 5 made from 5, then 1 from 1, each with exactly
            // one requirement.
            Assert.Equal(new[] { (5, 5), (1, 1) }, recipesOf("GARVITOR_BrownRice").Select(r => (r.Amount, r.Requirements.Single().Amount)));
        }

        [Fact]
        public void ToolsAreBuiltAtTheirStations()
        {
            Assert.Equal("piece_workbench", recipesOf("GARVITOR_Bucket").Single().CraftingStation);
            // The sapling is left out because it is sown with the Cultivator rather than built
            // with the Hammer.
            Assert.All(PieceManager.Instance.Pieces.Where(p => p.PiecePrefab.name != "GARVITOR_sapling_RicePlant"), p => Assert.Equal("Hammer", p.Config.PieceTable));
        }

        [Fact]
        public void FoodsCraftRiceBowlsAndCookOnTheFire()
        {
            // First rather than Single, so only the first requirement's amount is checked.
            Assert.Equal(new[] { (10, 10), (1, 1) }, recipesOf("M150_Ricebowl").Select(r => (r.Amount, r.Requirements.First().Amount)));
            Assert.Equal(("M150_RiceBall001_Normal", "piece_cookingstation"), conversionTo("M150_RiceBall004_Yaki"));
            Assert.Equal(("M150_Mochi", "piece_cookingstation"), conversionTo("M150_Mochi_Yaki"));
        }

        [Fact]
        public void DrinkPurifiesThreeSaltWaterIntoOne()
        {
            RecipeConfig Water = recipesOf("M150_PureWater").Single();
            Assert.Equal((1, "piece_cauldron", "M150_SaltWater", 3), (Water.Amount, Water.CraftingStation, Water.Requirements.Single().Item, Water.Requirements.Single().Amount));
        }

        [Fact]
        public void PlantsAreSownWithOneSeedAndGrowAsAPrefab()
        {
            PieceConfig Sapling = pieceOf("GARVITOR_sapling_RicePlant");
            Assert.Equal(("Cultivator", "GARVITOR_RicePlant_Seed", 1), (Sapling.PieceTable, Sapling.Requirements.Single().Item, Sapling.Requirements.Single().Amount));
            Assert.Equal("GARVITOR_Pickable_RicePlant", PrefabManager.Instance.Prefabs.Single().name);
        }

        [Fact]
        public void DebugItemHasNoRecipe()
        {
            Assert.Contains(ItemManager.Instance.Items, i => i.ItemPrefab.name == "M150_Rice_DebugItem");
            // A CustomItem made without an ItemConfig has a null Recipe, so AddItem adds no recipe
            // for it.
            Assert.Empty(recipesOf("M150_Rice_DebugItem"));
        }

        [Fact]
        public void TraderListsSeedAndRawRiceOnceBesideItsOwn()
        {
            Trader GameTrader = (Trader)new GameObject("trader").AddComponent(typeof(Trader));
            Trader.TradeItem OwnItem = new Trader.TradeItem { m_stack = 1, m_price = 5 };
            GameTrader.m_items.Add(OwnItem);
            // Called twice: the prefix skips any TradeItem already in m_items, and TradeItem does
            // not override Equals, so Contains compares references and the second call adds
            // nothing.
            GameTrader.Interact(null, false, false);
            GameTrader.Interact(null, false, false);
            // The prefix only appends, so the trader's own item keeps index 0.
            Assert.Equal(OwnItem, GameTrader.m_items[0]);
            // The listed items follow in the order they were added: seed, then raw rice, each 10
            // for 50 coins.
            Assert.Equal(new[] { ("GARVITOR_RicePlant_Seed", 10, 50), ("GARVITOR_Rice_Raw", 10, 50) }, GameTrader.m_items.Skip(1).Select(t => (t.m_prefab.name, t.m_stack, t.m_price)));
        }

        [Fact]
        public void EveryOwnNameReadIsRegistered()
        {
            // Names that exist as registered items, pieces or prefabs.
            HashSet<string> Registered = ItemManager.Instance.Items.Select(i => i.ItemPrefab.name)
                .Concat(PieceManager.Instance.Pieces.Select(p => p.PiecePrefab.name))
                .Concat(PrefabManager.Instance.Prefabs.Select(p => p.name)).ToHashSet();
            // Every name that a recipe, piece or conversion refers to, including stations and the
            // items that recipes make.
            IEnumerable<string> Read = ItemManager.Instance.Recipes.SelectMany(r => r.Recipe.Requirements.Select(q => q.Item).Append(r.Recipe.CraftingStation).Append(r.Recipe.Item))
                .Concat(PieceManager.Instance.Pieces.SelectMany(p => p.Config.Requirements.Select(q => q.Item).Append(p.Config.CraftingStation)))
                .Concat(ItemManager.Instance.ItemConversions.SelectMany(c => new[] { c.Config.FromItem, c.Config.ToItem, c.Config.Station }));
            // Only names with the M150_ or GARVITOR_ prefix must be registered; game names such as
            // piece_workbench and null stations are skipped.
            Assert.DoesNotContain(Read, n => n != null && (n.StartsWith("M150_") || n.StartsWith("GARVITOR_")) && !Registered.Contains(n));
        }
    }
}

/*
 * Registers the rice processing chain: seed, raw rice, dried raw rice, brown rice, white rice and
 * rice flour. Each step loads a prefab from the shared bundle, wraps it in a Jotunn CustomItem,
 * and adds recipes or station conversions. From the drying step on, each step's input is the
 * previous step's output: raw rice dries on the drying pole, is threshed to brown, milled to white
 * and ground to flour. The custom station names used here match pieces that ToolsClass registers.
 * The item ids must match prefab names in the bundle.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;
using WeWantEatRice.trader;

namespace WeWantEatRice.ingredients
{
    public static class IngredientsClass
    {
        public static void addIngredients(AssetBundle TargetAssetBundle)
        {
            addRiceSeed(TargetAssetBundle);

            addRiceRaw(TargetAssetBundle);
            addRiceRawDry(TargetAssetBundle);
            addBrownRice(TargetAssetBundle);
            addWhiteRice(TargetAssetBundle);
            addRiceFlour(TargetAssetBundle);
        }

        /// <summary>
        /// The ItemConfig gives a workbench recipe that turns 10 raw rice into 10 seeds, one seed
        /// per grain; the sapling piece in PlantsClass then spends one seed per planting.
        /// </summary>
        private static void addRiceSeed(AssetBundle TargetAssetBundle)
        {
            string RiceSeedId = "GARVITOR_RicePlant_Seed";
            string RiceSeedName = "$GARVITOR_RicePlant_Seed_Name";


            // Unity's LoadAsset returns null when the bundle has no prefab with this id, so a
            // renamed prefab surfaces here first.
            GameObject RiceSeed = TargetAssetBundle.LoadAsset<GameObject>(RiceSeedId);

            ItemConfig ItemConfigRiceSeed = new ItemConfig();
            ItemConfigRiceSeed.Amount = 10;
            ItemConfigRiceSeed.Name = RiceSeedName;
            ItemConfigRiceSeed.Enabled = true;
            ItemConfigRiceSeed.CraftingStation = "piece_workbench";
            ItemConfigRiceSeed.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_Rice_Raw",
                    Amount = 10,
                },
            };

            // Passing true asks Jotunn to resolve mock references inside the prefab to real game
            // assets before the item is used.
            CustomItem CItem_RiceSeed = new CustomItem(RiceSeed, true, ItemConfigRiceSeed);
            ItemManager.Instance.AddItem(CItem_RiceSeed);
            // The seed is also listed through the trader helper; the meaning of the 10 and the 50
            // is defined in TraderClass.
            TraderClass.addTraderItems(CItem_RiceSeed, 10, 50);

            // Second way to get seed: one Entrails and one M150_SaltWater give 3 seeds at the
            // salt water bucket.
            RecipeConfig RiceSeed_Recipe = new RecipeConfig();
            // RecipeConfig.Item takes the prefab id, not the $ localisation token that
            // ItemConfig.Name uses.
            RiceSeed_Recipe.Item = RiceSeedId;
            RiceSeed_Recipe.Amount = 3;
            RiceSeed_Recipe.CraftingStation = "GARVITOR_SaltWaterBucket";
            RiceSeed_Recipe.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "Entrails",
                    Amount = 1,
                },
                new RequirementConfig
                {
                    Item = "M150_SaltWater",
                    Amount = 1,
                },
            };

            CustomRecipe CItem_RecipeRiceSeed = new CustomRecipe(RiceSeed_Recipe);
            ItemManager.Instance.AddRecipe(CItem_RecipeRiceSeed);
        }

        /// <summary>
        /// Raw rice is registered without an ItemConfig, so no recipe here produces it; the trader
        /// listing below is the only source this file sets up for it.
        /// </summary>
        private static void addRiceRaw(AssetBundle TargetAssetBundle)
        {
            // The same id serves as the prefab name in the bundle and as the item name that the
            // seed recipe and the drying conversion refer to.
            GameObject RiceRaw = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_Rice_Raw");
            CustomItem CItem_RiceRaw = new CustomItem(RiceRaw, true);
            ItemManager.Instance.AddItem(CItem_RiceRaw);
            TraderClass.addTraderItems(CItem_RiceRaw, 10, 50);

        }

        /// <summary>
        /// Dried raw rice is never crafted: it comes only from a smelter-style conversion at the
        /// drying pole piece, with raw rice as the input.
        /// </summary>
        private static void addRiceRawDry(AssetBundle TargetAssetBundle)
        {
            GameObject RiceRawDry = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_Rice_RawDry");
            CustomItem CItem_RiceRawDry = new CustomItem(RiceRawDry, true);
            ItemManager.Instance.AddItem(CItem_RiceRawDry);

            SmelterConversionConfig SmelterConversionConfigRiceRawDry = new SmelterConversionConfig();
            SmelterConversionConfigRiceRawDry.Station = "GARVITOR_RiceDryPole";
            // FromItem and ToItem are item ids, so these strings must stay in step with the prefab
            // names loaded in addRiceRaw and in this method.
            SmelterConversionConfigRiceRawDry.FromItem = "GARVITOR_Rice_Raw";
            SmelterConversionConfigRiceRawDry.ToItem = "GARVITOR_Rice_RawDry";
            CustomItemConversion CItem_RiceRawDry_Conversion = new CustomItemConversion(SmelterConversionConfigRiceRawDry);
            ItemManager.Instance.AddItemConversion(CItem_RiceRawDry_Conversion);
        }

        /// <summary>
        /// Brown rice gets two recipes at the threshing piece. The ItemConfig batch turns 5 dried
        /// raw rice into 5 brown rice, and the RecipeConfig below turns 1 into 1. A player can
        /// therefore thresh a full batch or a single grain at the same 1:1 rate.
        /// </summary>
        private static void addBrownRice(AssetBundle TargetAssetBundle)
        {
            string BrownRiceId = "GARVITOR_BrownRice";
            string BrownRiceName = "$GARVITOR_BrownRice_Name";


            GameObject BrownRice = TargetAssetBundle.LoadAsset<GameObject>(BrownRiceId);

            ItemConfig ItemConfigBrownRice = new ItemConfig();
            ItemConfigBrownRice.Amount = 5;
            ItemConfigBrownRice.Name = BrownRiceName;
            ItemConfigBrownRice.Enabled = true;
            // The station is a piece name, so crafting needs a built threshing piece nearby rather
            // than a workbench.
            ItemConfigBrownRice.CraftingStation = "GARVITOR_RiceThreshingTool";
            ItemConfigBrownRice.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_Rice_RawDry",
                    Amount = 5,
                },
            };

            CustomItem CItem_BrownRice = new CustomItem(BrownRice, true, ItemConfigBrownRice);
            ItemManager.Instance.AddItem(CItem_BrownRice);

            RecipeConfig BrownRice_Recipe = new RecipeConfig();
            BrownRice_Recipe.Item = BrownRiceId;
            BrownRice_Recipe.Amount = 1;
            BrownRice_Recipe.CraftingStation = "GARVITOR_RiceThreshingTool";
            BrownRice_Recipe.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_Rice_RawDry",
                    Amount = 1,
                },
            };

            CustomRecipe CItem_RecipeBrownRice = new CustomRecipe(BrownRice_Recipe);
            ItemManager.Instance.AddRecipe(CItem_RecipeBrownRice);
        }

        /// <summary>
        /// Same two-recipe pattern one stage later: 5 brown rice give 5 white rice, or 1 gives 1,
        /// both at the milling piece.
        /// </summary>
        private static void addWhiteRice(AssetBundle TargetAssetBundle)
        {
            string WhiteRiceId = "GARVITOR_WhiteRice";
            string WhiteRiceName = "$GARVITOR_WhiteRice_Name";


            GameObject WhiteRice = TargetAssetBundle.LoadAsset<GameObject>(WhiteRiceId);

            ItemConfig ItemConfigWhiteRice = new ItemConfig();
            ItemConfigWhiteRice.Amount = 5;
            ItemConfigWhiteRice.Name = WhiteRiceName;
            ItemConfigWhiteRice.Enabled = true;
            ItemConfigWhiteRice.CraftingStation = "GARVITOR_RiceMillingTool";
            ItemConfigWhiteRice.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_BrownRice",
                    Amount = 5,
                },
            };

            CustomItem CItem_WhiteRice = new CustomItem(WhiteRice, true, ItemConfigWhiteRice);
            ItemManager.Instance.AddItem(CItem_WhiteRice);

            RecipeConfig WhiteRice_Recipe = new RecipeConfig();
            WhiteRice_Recipe.Item = WhiteRiceId;
            WhiteRice_Recipe.Amount = 1;
            WhiteRice_Recipe.CraftingStation = "GARVITOR_RiceMillingTool";
            WhiteRice_Recipe.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_BrownRice",
                    Amount = 1,
                },
            };

            CustomRecipe CItem_RecipeWhiteRice = new CustomRecipe(WhiteRice_Recipe);
            ItemManager.Instance.AddRecipe(CItem_RecipeWhiteRice);
        }

        /// <summary>
        /// Flour has three sources, all at a 1:1 rate. There is a 5-to-5 batch and a 1-to-1 recipe
        /// at the quern stones. The game's windmill also converts white rice into flour without any
        /// crafting.
        /// </summary>
        private static void addRiceFlour(AssetBundle TargetAssetBundle)
        {
            string RiceFlourId = "GARVITOR_RiceFlour";
            string RiceFlourName = "$GARVITOR_RiceFlour_Name";
            GameObject RiceFlour = TargetAssetBundle.LoadAsset<GameObject>(RiceFlourId);

            ItemConfig ItemConfigRiceFlour = new ItemConfig();
            ItemConfigRiceFlour.Amount = 5;
            ItemConfigRiceFlour.Name = RiceFlourName;
            ItemConfigRiceFlour.Enabled = true;
            ItemConfigRiceFlour.CraftingStation = "GARVITOR_QuernStones";
            ItemConfigRiceFlour.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_WhiteRice",
                    Amount = 5,
                },
            };

            CustomItem CItem_RiceFlour = new CustomItem(RiceFlour, true, ItemConfigRiceFlour);
            ItemManager.Instance.AddItem(CItem_RiceFlour);

            RecipeConfig RiceFlour_Recipe = new RecipeConfig();
            RiceFlour_Recipe.Item = RiceFlourId;
            RiceFlour_Recipe.Amount = 1;
            RiceFlour_Recipe.CraftingStation = "GARVITOR_QuernStones";
            RiceFlour_Recipe.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_WhiteRice",
                    Amount = 1,
                },
            };

            CustomRecipe CItem_RiceFlourRecipe = new CustomRecipe(RiceFlour_Recipe);
            ItemManager.Instance.AddRecipe(CItem_RiceFlourRecipe);

            // Adds white rice as a windmill input, so flour can be produced by leaving rice in a
            // built windmill.
            SmelterConversionConfig SmelterConversionConfigRiceFlour = new SmelterConversionConfig();
            SmelterConversionConfigRiceFlour.Station = "windmill";
            SmelterConversionConfigRiceFlour.FromItem = "GARVITOR_WhiteRice";
            SmelterConversionConfigRiceFlour.ToItem = RiceFlourId;
            CustomItemConversion CItem_RiceFlour_Conversion = new CustomItemConversion(SmelterConversionConfigRiceFlour);
            ItemManager.Instance.AddItemConversion(CItem_RiceFlour_Conversion);
        }
    }
}

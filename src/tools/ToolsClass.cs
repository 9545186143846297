/*
 * Registers the buildable stations and the bucket item that the rice chain depends on. Each
 * registration method loads a prefab from the shared bundle and fills a Jotunn PieceConfig for the
 * hammer's build menu. That config holds a description token, an optional nearby station and
 * material costs, and is added through the piece manager; the bucket alone is an item crafted at
 * the workbench. Several of these piece names serve as crafting or conversion stations in
 * IngredientsClass: the drying pole, the threshing and milling pieces, the quern stones and the
 * salt water bucket.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;
using WeWantEatRice.trader;

namespace WeWantEatRice.tools
{
    public static class ToolsClass
    {
        /// <summary>
        /// Called once from ModItemClass.Awake, before the ingredient registration that names these
        /// pieces as stations.
        /// </summary>
        public static void addTools(AssetBundle TargetAssetBundle) 
        {
            addBucket(TargetAssetBundle);
            addBucketFull(TargetAssetBundle);
            addSaltWaterBucket(TargetAssetBundle);
            addRiceDryPole(TargetAssetBundle);
            addRiceThreshingTool(TargetAssetBundle);
            addRiceMillingTool(TargetAssetBundle);
            addCookedRiceMillingTool(TargetAssetBundle);
            addWell(TargetAssetBundle);
            addQuernStones(TargetAssetBundle);
        }

        /// <summary>
        /// The bucket is an inventory item, not a piece. One craft at the workbench yields one
        /// bucket for 3 wood, 1 resin and 1 leather scraps. That bucket is later spent as the cost
        /// of the full-bucket piece.
        /// </summary>
        private static void addBucket(AssetBundle TargetAssetBundle)
        {
            // Holds the prefab id, not a display name; the display name is the $ token set below.
            string BucketName = "GARVITOR_Bucket";

            GameObject BucketPrefab = TargetAssetBundle.LoadAsset<GameObject>(BucketName);

            ItemConfig newItemConfig = new ItemConfig();
            newItemConfig.Amount = 1;
            newItemConfig.Name = "$GARVITOR_Bucket_Name";
            newItemConfig.Enabled = true;
            // The workbench station string is the same one the seed batch recipe in
            // IngredientsClass uses.
            newItemConfig.CraftingStation = "piece_workbench"; 
            newItemConfig.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "Wood",
                    Amount = 3
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 1
                },
                new RequirementConfig
                {
                    Item = "LeatherScraps",
                    Amount = 1,
                },
            };

            // true asks Jotunn to fix mock references inside the prefab before the item is used.
            CustomItem customItem = new CustomItem(BucketPrefab, true, newItemConfig);
            ItemManager.Instance.AddItem(customItem);
        }

        /// <summary>
        /// Costs one GARVITOR_Bucket without Recover, so the bucket is not refunded when the piece
        /// is removed. No CraftingStation is set, so building it needs no workbench nearby.
        /// </summary>
        private static void addBucketFull(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_BucketFull");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_Bucket_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_Bucket",
                    Amount = 1,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// IngredientsClass uses this piece as the crafting station for the second seed recipe, so
        /// that recipe only appears beside a built salt water bucket.
        /// </summary>
        private static void addSaltWaterBucket(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_SaltWaterBucket");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_SaltWaterBucket_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            // The piece can only be placed with a workbench in range.
            config.CraftingStation = "piece_workbench";
            // Wood, resin and pelts carry Recover and are refunded on deconstruction; the ten
            // M150_SaltWater do not, so they are lost.
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 10,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "Resin",
                    Amount = 3,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "WolfPelt",
                    Amount = 3,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "M150_SaltWater",
                    Amount = 10,
                },
            };

            // The prefab id loaded above must stay equal to the station string in the seed recipe,
            // or that recipe loses its station.
            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// The drying pole is the station for the raw-to-dried conversion in IngredientsClass, so
        /// raw rice can only be dried where one is built. All 8 fine wood and 2 bronze nails come
        /// back on removal.
        /// </summary>
        private static void addRiceDryPole(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_RiceDryPole");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_RiceDryPole_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.CraftingStation = "piece_workbench";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 8,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "BronzeNails",
                    Amount = 2,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// Station for both brown rice recipes. It costs 5 fine wood, 5 bronze nails and 5 bronze,
        /// each marked Recover, so removing the tool refunds all fifteen items.
        /// </summary>
        private static void addRiceThreshingTool(AssetBundle TargetAssetBundle)
        {
            // This id is also the CraftingStation string in the brown rice recipes, so the two
            // must change together.
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_RiceThreshingTool");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_RiceThreshingTool_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.CraftingStation = "piece_workbench";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 5,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "BronzeNails",
                    Amount = 5,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "Bronze",
                    Amount = 5,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// Station for both white rice recipes, costing 15 fine wood that is fully refunded on
        /// removal.
        /// </summary>
        private static void addRiceMillingTool(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_RiceMillingTool");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_RiceMillingTool_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.CraftingStation = "piece_workbench";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 15,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// Same cost and workbench rule as the milling tool above, but with its own prefab and
        /// description token.
        /// </summary>
        private static void addCookedRiceMillingTool(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_CookedRiceMillingTool");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_CookedRiceMillingTool_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.CraftingStation = "piece_workbench";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 15,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// Costs 10 fine wood, 1 sharpening stone, 20 stone and 10 iron. All 41 items are refunded
        /// when the well is removed.
        /// </summary>
        private static void addWell(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_Well");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_GARVITOR_Well_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            // The well and the quern stones are the only pieces here that need a stonecutter; the
            // others need the workbench or, for the full bucket, no station at all.
            config.CraftingStation = "piece_stonecutter";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 10,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "SharpeningStone",
                    Amount = 1,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "Stone",
                    Amount = 20,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "Iron",
                    Amount = 10,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        /// <summary>
        /// Station for the rice flour recipes in IngredientsClass. It is built near a stonecutter
        /// from 10 flint, 5 stone and 1 fine wood, all recoverable.
        /// </summary>
        private static void addQuernStones(AssetBundle TargetAssetBundle)
        {
            // The id loaded here is the CraftingStation string of both flour recipes, so renaming
            // it means updating IngredientsClass too.
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_QuernStones");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_QuernStones_Desc";
            config.Enabled = true;
            config.PieceTable = "Hammer";
            config.CraftingStation = "piece_stonecutter";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "Flint",
                    Amount = 10,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "Stone",
                    Amount = 5,
                    Recover = true,
                },
                new RequirementConfig
                {
                    Item = "FineWood",
                    Amount = 1,
                    Recover = true,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }
     }
}

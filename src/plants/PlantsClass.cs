/*
 * Registers the rice crop's two world objects: a sapling piece that players plant with the
 * cultivator, and the grown, pickable plant prefab. Only the sapling gets a placement cost. The
 * grown plant is added as a bare prefab so the game knows it by name.
 */
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;

namespace WeWantEatRice.plants
{
    public static class PlantsClass
    {
        public static void addPlants(AssetBundle TargetAssetBundle)
        {
            addRicePlant(TargetAssetBundle);
            addRicePlantGrown(TargetAssetBundle);
        }

        /// <summary>
        /// The sapling is placed with the cultivator and costs one GARVITOR_RicePlant_Seed, which
        /// IngredientsClass registers.
        /// </summary>
        private static void addRicePlant(AssetBundle TargetAssetBundle)
        {
            GameObject newPiecePrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_sapling_RicePlant");
            PieceConfig config = new PieceConfig();
            config.AllowedInDungeons = false;
            config.Description = "$GARVITOR_sapling_RicePlant_Desc";
            config.Enabled = true;
            config.PieceTable = "Cultivator";
            config.Requirements = new RequirementConfig[]
            {
                new RequirementConfig
                {
                    Item = "GARVITOR_RicePlant_Seed",
                    Amount = 1,
                },
            };

            CustomPiece newPiece = new CustomPiece(newPiecePrefab, config);
            PieceManager.Instance.AddPiece(newPiece);
        }

        private static void addRicePlantGrown(AssetBundle TargetAssetBundle)
        {
            GameObject newItemPrefab = TargetAssetBundle.LoadAsset<GameObject>("GARVITOR_Pickable_RicePlant");
            // No PieceConfig or ItemConfig is given, so this prefab cannot be built or crafted
            // directly; the prefab manager only registers it.
            PrefabManager.Instance.AddPrefab(newItemPrefab); 
        }
    }
}

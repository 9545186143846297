// Stand-in for the Jotunn library, which can't be had here: a small working replacement written
// from how the plug-in calls it. This file: the entries that the managers register.
using Jotunn.Configs;
using UnityEngine;

namespace Jotunn.Entities
{
    public class CustomRecipe
    {
        public RecipeConfig Recipe { get; }

        public CustomRecipe(RecipeConfig recipeConfig)
        {
            Recipe = recipeConfig;
        }
    }

    public class CustomItem
    {
        public GameObject ItemPrefab { get; }
        public ItemDrop ItemDrop { get; }

        /// <summary>
        /// The recipe that the item's ItemConfig describes; null without an ItemConfig.
        /// </summary>
        public CustomRecipe Recipe { get; }

        public CustomItem(GameObject itemPrefab, bool fixReference)
        {
            ItemPrefab = itemPrefab;
            ItemDrop = itemPrefab?.GetComponent<ItemDrop>();
        }

        public CustomItem(GameObject itemPrefab, bool fixReference, ItemConfig itemConfig) : this(itemPrefab, fixReference)
        {
            Recipe = new CustomRecipe(new RecipeConfig
            {
                Item = itemPrefab?.name,
                Amount = itemConfig.Amount,
                CraftingStation = itemConfig.CraftingStation,
                Requirements = itemConfig.Requirements,
            });
        }
    }

    public class CustomItemConversion
    {
        public ConversionConfig Config { get; }

        public CustomItemConversion(ConversionConfig config)
        {
            Config = config;
        }
    }

    public class CustomPiece
    {
        public GameObject PiecePrefab { get; }
        public PieceConfig Config { get; }

        public CustomPiece(GameObject piecePrefab, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            Config = pieceConfig;
        }
    }
}

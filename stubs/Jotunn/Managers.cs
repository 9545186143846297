// Stand-in for the Jotunn library, which can't be had here: a small working replacement written
// from how the plug-in calls it. This file: the managers, which keep what they are handed.
using System;
using System.Collections.Generic;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn.Managers
{
    public class ItemManager
    {
        public static ItemManager Instance { get; } = new ItemManager();

        public readonly List<CustomItem> Items = new List<CustomItem>();
        public readonly List<CustomRecipe> Recipes = new List<CustomRecipe>();
        public readonly List<CustomItemConversion> ItemConversions = new List<CustomItemConversion>();

        /// <summary>
        /// Refuses an item without a prefab or without an ItemDrop; else keeps it and its recipe.
        /// </summary>
        public bool AddItem(CustomItem customItem)
        {
            if (customItem.ItemDrop == null)
            {
                Console.WriteLine($"[Warning: Jotunn] item {customItem.ItemPrefab?.name ?? "(no prefab)"} has no ItemDrop and is not added");
                return false;
            }
            Items.Add(customItem);
            if (customItem.Recipe != null)
            {
                AddRecipe(customItem.Recipe);
            }
            return true;
        }

        public bool AddRecipe(CustomRecipe customRecipe)
        {
            Recipes.Add(customRecipe);
            return true;
        }

        public bool AddItemConversion(CustomItemConversion customItemConversion)
        {
            ItemConversions.Add(customItemConversion);
            return true;
        }
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        public readonly List<CustomPiece> Pieces = new List<CustomPiece>();

        /// <summary>
        /// Refuses a piece without a prefab.
        /// </summary>
        public bool AddPiece(CustomPiece customPiece)
        {
            if (customPiece.PiecePrefab == null)
            {
                Console.WriteLine($"[Warning: Jotunn] piece for table {customPiece.Config.PieceTable} has no prefab and is not added");
                return false;
            }
            Pieces.Add(customPiece);
            return true;
        }
    }

    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public readonly List<GameObject> Prefabs = new List<GameObject>();

        public void AddPrefab(GameObject prefab)
        {
            Prefabs.Add(prefab);
        }
    }
}

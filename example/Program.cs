// Plays the host's part: loads the built plug-in as BepInEx does, then prints what it registered
// and what a trader sells once the player talks to it.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using UnityEngine;

Assembly PluginAssembly = Assembly.Load("WeWantEatRice");
Type PluginType = PluginAssembly.GetTypes().Single(t => t.GetCustomAttribute<BepInPlugin>() != null);
BepInPlugin Plugin = PluginType.GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"{Plugin.Name} {Plugin.Version}");
new GameObject(Plugin.Name).AddComponent(PluginType);

// Joins each requirement as amount then item name; for example, requirements {5,
// GARVITOR_Rice_Raw} and {1, Wood} give "5 GARVITOR_Rice_Raw, 1 Wood", and an empty array gives an
// empty string.
string cost(RequirementConfig[] Requirements) => string.Join(", ", Requirements.Select(r => $"{r.Amount} {r.Item}"));

// AddComponent calls the type's Awake before it returns, so anything the plug-in registers there
// is already in the managers when the loops below read them.
foreach (CustomRecipe Recipe in ItemManager.Instance.Recipes)
{
    Console.WriteLine($"recipe: {Recipe.Recipe.Amount} {Recipe.Recipe.Item} at {Recipe.Recipe.CraftingStation} from {cost(Recipe.Recipe.Requirements)}");
}
foreach (CustomItemConversion Conversion in ItemManager.Instance.ItemConversions)
{
    Console.WriteLine($"conversion: {Conversion.Config.FromItem} to {Conversion.Config.ToItem} at {Conversion.Config.Station}");
}
foreach (CustomPiece Piece in PieceManager.Instance.Pieces)
{
    // The ?? prints "no station" for a piece whose CraftingStation is null.
    Console.WriteLine($"piece: {Piece.PiecePrefab.name} on {Piece.Config.PieceTable} at {Piece.Config.CraftingStation ?? "no station"} for {cost(Piece.Config.Requirements)}");
}
foreach (GameObject Prefab in PrefabManager.Instance.Prefabs)
{
    Console.WriteLine($"prefab: {Prefab.name}");
}

// Created through AddComponent so the component has a gameObject, which is where a component's
// name comes from.
Trader GameTrader = (Trader)new GameObject("Haldor").AddComponent(typeof(Trader));
// TraderClass's Harmony prefix runs before this call and appends its listed items to m_items; the
// prefix ignores the arguments.
GameTrader.Interact(null, false, false);
foreach (Trader.TradeItem TradeItem in GameTrader.m_items)
{
    // m_prefab is an ItemDrop component, so its name is that of the GameObject it sits on.
    Console.WriteLine($"trader sells: {TradeItem.m_stack} {TradeItem.m_prefab.name} for {TradeItem.m_price}");
}

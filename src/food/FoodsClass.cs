/*
 * Registers the rice foods with Jotunn's ItemManager. Each prefab is loaded from the asset bundle
 * by name and given a cauldron or milling-tool recipe, a cooking conversion, or both. addFoods is
 * the entry point and calls one private adder per food; the adders share no state. Cooked
 * white-rice bowls are the hub: most other foods list M150_Ricebowl as an ingredient. Both bowl
 * items and mochi get a batch recipe through ItemConfig plus a separate one-for-one CustomRecipe.
 * Items refer to each other only by prefab-name strings, so renaming a prefab means updating every
 * requirement that names it.
 */
using Jotunn;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System;
using UnityEngine;

namespace WeWantEatRice.food
{
    public static class FoodsClass
    {
        /// <summary>
        /// Calls each adder exactly once. The order puts each base item before the items that name
        /// it: the rice bowl before the rice balls, the plain rice ball before the grilled one, and
        /// mochi before grilled mochi before nori mochi.
        /// </summary>
        public static void addFoods(AssetBundle TargetAssetBundle)
        {
            addRicebowl(TargetAssetBundle);
            addRiceBall001(TargetAssetBundle);
            addRiceBall002(TargetAssetBundle);
            addRiceBall003(TargetAssetBundle);
            addRiceBall004(TargetAssetBundle);
            addSushi(TargetAssetBundle);
            addDango(TargetAssetBundle);
            addShiratama(TargetAssetBundle);
            addRicebowlBrown(TargetAssetBundle);
            addMochi(TargetAssetBundle);
            addMochiYaki(TargetAssetBundle);
            addMochiNori(TargetAssetBundle);
            addRiceBurger(TargetAssetBundle);
            addCaliforniaRoll(TargetAssetBundle);
        }

        /// <summary>
        /// Gives the white-rice bowl two cauldron recipes: a batch recipe carried by the ItemConfig
        /// and a single-bowl CustomRecipe added afterwards.
        /// </summary>
        private static void addRicebowl(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Ricebowl";
            String CustomItemnameLocalizablestring = "$M150_Ricebowl_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            // Batch recipe: 10 GARVITOR_WhiteRice plus 3 M150_PureWater make 10 bowls, so water
            // per bowl is 0.3 instead of 1 in the single recipe below. Since each pure water costs
            // 3 salt water, ten bowls cost 9 salt water this way versus 30 through ten single
            // crafts.
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 10,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "GARVITOR_WhiteRice", Amount = 10},
                    new RequirementConfig { Item = "M150_PureWater", Amount = 3 }
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);

            // Extra recipe for the same item, added on its own because the ItemConfig above
            // already holds the batch recipe. It turns one rice and one pure water into one bowl,
            // for players who want a single bowl.
            RecipeConfig tRecipeConfig = new RecipeConfig
            {
                Item = CustomItemName,
                Amount = 1,
                CraftingStation = "piece_cauldron",
                Requirements = new[] {
                new RequirementConfig
                {
                    Item = "GARVITOR_WhiteRice",
                    Amount = 1
                },
                new RequirementConfig
                {
                    Item = "M150_PureWater",
                    Amount = 1
                }
            }
            };
            var tRecipe = new CustomRecipe(tRecipeConfig);
            ItemManager.Instance.AddRecipe(tRecipe);
        }
        /// <summary>
        /// Plain rice ball, one per bowl. It is also the source item of the grilled rice ball
        /// cooking conversion set up in addRiceBall004, so renaming it affects both places.
        /// </summary>
        private static void addRiceBall001(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_RiceBall001_Normal";
            String CustomItemnameLocalizablestring = "$M150_RiceBall001_Normal_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Same shape as the plain rice ball, with Coal as a second requirement consumed alongside
        /// the bowl.
        /// </summary>
        private static void addRiceBall002(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_RiceBall002_Nori";
            String CustomItemnameLocalizablestring = "$M150_RiceBall002_Nori_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1},
                    new RequirementConfig { Item = "Coal", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Each rice ball adder builds its own RequirementConfig array, so changing this Raspberry
        /// recipe leaves the other rice balls untouched.
        /// </summary>
        private static void addRiceBall003(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_RiceBall003_Ume";
            String CustomItemnameLocalizablestring = "$M150_RiceBall003_Ume_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1},
                    new RequirementConfig { Item = "Raspberry", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Grilled rice ball. The prefab is registered without an ItemConfig, so it gets no
        /// crafting recipe or display name here and is produced by cooking a plain rice ball.
        /// </summary>
        private static void addRiceBall004(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_RiceBall004_Yaki";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true);
            ItemManager.Instance.AddItem(CustomItemObject);

            // No Station is set on the conversion, so the config's default station applies.
            // CookTime is in seconds, so one plain rice ball becomes a grilled one after 10
            // seconds.
            CookingConversionConfig tCookingConvConfig = new CookingConversionConfig();
            tCookingConvConfig.FromItem = "M150_RiceBall001_Normal";
            tCookingConvConfig.ToItem = "M150_RiceBall004_Yaki";
            tCookingConvConfig.CookTime = 10f;

            CustomItemConversion tItemConv = new CustomItemConversion(tCookingConvConfig);
            ItemManager.Instance.AddItemConversion(tItemConv);
        }
        /// <summary>
        /// Sushi consumes one bowl and one FishRaw per craft. It is one of the bowl-based foods
        /// whose requirement string must follow any rename of M150_Ricebowl.
        /// </summary>
        private static void addSushi(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Sushi";
            String CustomItemnameLocalizablestring = "$M150_Sushi_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1},
                    new RequirementConfig { Item = "FishRaw", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Dango and Shiratama use identical inputs, one GARVITOR_RiceFlour and one pure water.
        /// Both therefore appear as separate one-for-one cauldron recipes from the same materials,
        /// and only the output prefab differs.
        /// </summary>
        private static void addDango(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Dango";
            String CustomItemnameLocalizablestring = "$M150_Dango_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "GARVITOR_RiceFlour", Amount = 1},
                    new RequirementConfig { Item = "M150_PureWater", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        private static void addShiratama(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Shiratama";
            String CustomItemnameLocalizablestring = "$M150_Shiratama_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "GARVITOR_RiceFlour", Amount = 1},
                    new RequirementConfig { Item = "M150_PureWater", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Brown-rice bowl mirrors addRicebowl with GARVITOR_BrownRice. Ten brown rice and three
        /// pure water make ten bowls in the batch recipe, and one of each makes one bowl in the
        /// extra recipe.
        /// </summary>
        private static void addRicebowlBrown(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Ricebowl_Brown";
            String CustomItemnameLocalizablestring = "$M150_Ricebowl_Brown_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 10,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "GARVITOR_BrownRice", Amount = 10},
                    new RequirementConfig { Item = "M150_PureWater", Amount = 3}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);

            // As with the white bowl, this single recipe costs more water: 1 pure water per bowl
            // instead of 0.3 through the batch.
            RecipeConfig tRecipeConfig = new RecipeConfig
            {
                Item = CustomItemName,
                Amount = 1,
                CraftingStation = "piece_cauldron",
                Requirements = new[] {
                new RequirementConfig
                {
                    Item = "GARVITOR_BrownRice",
                    Amount = 1
                },
                new RequirementConfig
                {
                    Item = "M150_PureWater",
                    Amount = 1
                }
            }
            };
            var tRecipe = new CustomRecipe(tRecipeConfig);
            ItemManager.Instance.AddRecipe(tRecipe);
        }
        /// <summary>
        /// Mochi is made from cooked white-rice bowls at GARVITOR_CookedRiceMillingTool rather than
        /// the cauldron. Brown bowls are not accepted by either mochi recipe.
        /// </summary>
        private static void addMochi(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Mochi";
            String CustomItemnameLocalizablestring = "$M150_Mochi_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            // Batch recipe: 10 bowls make 10 mochi, the same one-to-one ratio as the single recipe
            // below. The two recipes differ only in how many mochi each craft makes.
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 10,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "GARVITOR_CookedRiceMillingTool",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 10}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);

            RecipeConfig tRecipeConfig = new RecipeConfig
            {
                Item = CustomItemName,
                Amount = 1,
                CraftingStation = "GARVITOR_CookedRiceMillingTool",
                Requirements = new[] {
                new RequirementConfig
                {
                    Item = "M150_Ricebowl",
                    Amount = 1
                }
            }
            };
            var tRecipe = new CustomRecipe(tRecipeConfig);
            ItemManager.Instance.AddRecipe(tRecipe);
        }
        private static void addMochiYaki(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Mochi_Yaki";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            // Registered without an ItemConfig, so grilled mochi comes from the cooking conversion
            // below, taking 10 seconds per M150_Mochi at the config's default station.
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true);
            ItemManager.Instance.AddItem(CustomItemObject);

            CookingConversionConfig tCookingConvConfig = new CookingConversionConfig();
            tCookingConvConfig.FromItem = "M150_Mochi";
            tCookingConvConfig.ToItem = "M150_Mochi_Yaki";
            tCookingConvConfig.CookTime = 10f;

            CustomItemConversion tItemConv = new CustomItemConversion(tCookingConvConfig);
            ItemManager.Instance.AddItemConversion(tItemConv);
        }
        /// <summary>
        /// Needs M150_Mochi_Yaki, so the full chain runs from rice bowls to mochi at the milling
        /// tool, then mochi to grilled mochi by cooking, then grilled mochi plus coal at the
        /// cauldron.
        /// </summary>
        private static void addMochiNori(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_Mochi_Nori";
            String CustomItemnameLocalizablestring = "$M150_Mochi_Nori_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Mochi_Yaki", Amount = 1},
                    new RequirementConfig { Item = "Coal", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// Rice burger takes one bowl and one CookedMeat, so its second input is itself a cooked
        /// item rather than a raw one.
        /// </summary>
        private static void addRiceBurger(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_RiceBurger";
            String CustomItemnameLocalizablestring = "$M150_RiceBurger_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1},
                    new RequirementConfig { Item = "CookedMeat", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
        /// <summary>
        /// California roll is the largest recipe here. Four different inputs, a bowl, raw fish,
        /// carrot and turnip, are all consumed for a single roll at the cauldron.
        /// </summary>
        private static void addCaliforniaRoll(AssetBundle TargetAssetBundle)
        {
            String CustomItemName = "M150_CaliforniaRoll";
            String CustomItemnameLocalizablestring = "$M150_CaliforniaRoll_Name";
            GameObject CustomItemPrefab = TargetAssetBundle.LoadAsset<GameObject>(CustomItemName);
            CustomItem CustomItemObject = new CustomItem(CustomItemPrefab, true, new ItemConfig
            {
                Amount = 1,
                Name = CustomItemnameLocalizablestring,
                Enabled = true,
                CraftingStation = "piece_cauldron",
                Requirements = new RequirementConfig[]
                {
                    new RequirementConfig { Item = "M150_Ricebowl", Amount = 1},
                    new RequirementConfig { Item = "FishRaw", Amount = 1},
                    new RequirementConfig { Item = "Carrot", Amount = 1},
                    new RequirementConfig { Item = "Turnip", Amount = 1}
                }
            });
            ItemManager.Instance.AddItem(CustomItemObject);
        }
    }
}

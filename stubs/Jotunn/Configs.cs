// Stand-in for the Jotunn library, which can't be had here: a small working replacement written
// from how the plug-in calls it. This file: the configs the plug-in fills in.
namespace Jotunn.Configs
{
    public class RequirementConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public bool Recover { get; set; }
    }

    public class RecipeConfig
    {
        public string Item { get; set; }
        public int Amount { get; set; }
        public string CraftingStation { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }

    public class ItemConfig
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public int Amount { get; set; }
        public string CraftingStation { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }

    public class PieceConfig
    {
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public bool AllowedInDungeons { get; set; }
        public string PieceTable { get; set; }
        public string CraftingStation { get; set; }
        public RequirementConfig[] Requirements { get; set; }
    }

    /// <summary>
    /// One item turned into another at a station.
    /// </summary>
    public abstract class ConversionConfig
    {
        public string Station { get; set; }
        public string FromItem { get; set; }
        public string ToItem { get; set; }
    }

    public class CookingConversionConfig : ConversionConfig
    {
        public float CookTime { get; set; }

        public CookingConversionConfig()
        {
            Station = "piece_cookingstation";
        }
    }

    public class SmelterConversionConfig : ConversionConfig
    {
    }
}

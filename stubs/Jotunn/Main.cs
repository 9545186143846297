// Stand-in for the Jotunn library, which can't be had here: a small working replacement written
// from how the plug-in calls it. This file: the library's plug-in id and its utilities.
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Jotunn
{
    public class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod,
    }

    public enum VersionStrictness
    {
        Major,
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : System.Attribute
    {
        public CompatibilityLevel EnforceModOnClients { get; }
        public VersionStrictness EnforceSameVersion { get; }

        public NetworkCompatibilityAttribute(CompatibilityLevel EnforceModOnClients, VersionStrictness EnforceSameVersion)
        {
            this.EnforceModOnClients = EnforceModOnClients;
            this.EnforceSameVersion = EnforceSameVersion;
        }
    }

    public static class AssetUtils
    {
        /// <summary>
        /// Loads the assembly's manifest resource of that name as an asset bundle.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            using Stream BundleStream = resourceAssembly.GetManifestResourceStream(bundleName);
            return AssetBundle.LoadFromStream(BundleStream);
        }
    }
}

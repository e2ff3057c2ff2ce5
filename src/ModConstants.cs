/*
 * Shared constants for the loader and the ingestion patch.
 */
using System.Collections.Generic;

namespace WolfeinChocolateDelicacies
{
    public static class ModConstants
    {
        /// <summary>
        /// Used as the Harmony instance ID when the patches are registered.
        /// </summary>
        public const string ModPackageId = "ZalriDor.WolfeinChocolateDelicacies";

        /// <summary>
        /// Uses the default string comparer, so an entry must match a food's defName exactly,
        /// including case.
        /// </summary>
        public static readonly HashSet<string> ChocolateFoodDefNames = new HashSet<string>
        {
            "WCD_CrispyDog",
            "WCD_GlobeCup",
            "WCD_ChocolateCake",
            "WCD_FerreroRocher",
            "WCD_ChocolatePineapplePizza",
            "WCD_ChocolatePorkInSauce",
            "WCD_ChocolateMacaron",
            "WCD_ChocolateBanana",
            "WCD_SnowCapMocha",
        };
    }
}

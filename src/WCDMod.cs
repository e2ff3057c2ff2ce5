/*
 * RimWorld constructs this Mod subclass at load time. PatchAll then applies every
 * Harmony-attributed patch class in this assembly.
 */
using HarmonyLib;
using Verse;

namespace WolfeinChocolateDelicacies
{
    public class WCDMod : Mod
    {
        public WCDMod(ModContentPack content)
            : base(content)
        {
            var harmony = new Harmony(ModConstants.ModPackageId);
            harmony.PatchAll();
            Log.Message("[WolfeinChocolateDelicacies] 模组已加载，Harmony补丁注册完成。");
        }
    }
}

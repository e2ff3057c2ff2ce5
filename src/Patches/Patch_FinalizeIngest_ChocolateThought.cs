/*
 * Extends the toil returned by the game's final ingestion step. When that toil finishes, it finds
 * what the pawn was eating and, if a Wolfein_Race pawn ate a listed chocolate food, adds the
 * Wolfein_AteChocolate memory. The lookups go from the toil actor's current job to the target thing,
 * then through needs, mood, thoughts and memories. The action stops quietly at the first missing
 * link, so pawns without a mood need are skipped.
 */
using HarmonyLib;
using RimWorld;
using Verse;
using Verse.AI;

namespace WolfeinChocolateDelicacies.Patches
{
    [HarmonyPatch(typeof(Toils_Ingest), "FinalizeIngest")]
    public static class Patch_FinalizeIngest_ChocolateThought
    {
        [HarmonyPostfix]
        public static void Postfix(Toil __result, Pawn ingester, TargetIndex ingestibleInd)
        {
            __result.AddFinishAction(delegate
            {
                Job curJob = __result.actor.jobs?.curJob;
                if (curJob == null)
                {
                    return;
                }
                Thing thing = curJob.GetTarget(ingestibleInd).Thing;
                if (thing == null)
                {
                    return;
                }
                if (ingester.def != WCDDefOf.Wolfein_Race)
                {
                    return;
                }
                if (!ModConstants.ChocolateFoodDefNames.Contains(thing.def.defName))
                {
                    return;
                }
                Pawn_NeedsTracker needs = ingester.needs;
                if (needs == null)
                {
                    return;
                }
                Need_Mood mood = needs.mood;
                if (mood == null)
                {
                    return;
                }
                ThoughtHandler thoughts = mood.thoughts;
                if (thoughts == null)
                {
                    return;
                }
                MemoryThoughtHandler memories = thoughts.memories;
                if (memories == null)
                {
                    return;
                }
                memories.TryGainMemory(WCDDefOf.Wolfein_AteChocolate);
            });
        }
    }
}

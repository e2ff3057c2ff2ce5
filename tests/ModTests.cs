/*
 * Checks the mod through the stubbed game. The static constructor builds the mod and binds the
 * DefOf fields once. Eat puts the food as target A of the feeder's current job, runs the finish
 * actions of the toil that FinalizeIngest returns with the feeder as actor, and then returns the
 * eater's memory list. That list grows across calls on the same pawn.
 */
using HarmonyLib;
using RimWorld;
using Verse;
using Verse.AI;
using WolfeinChocolateDelicacies;
using Xunit;

public class ModTests
{
    /// <summary>
    /// This runs once before any test, so every test shares the same patched method and bound defs.
    /// </summary>
    static ModTests()
    {
        new WCDMod(new ModContentPack());
        DefOfLoader.Load(typeof(WCDMod).Assembly, "../../../..", "../../../../stubs/WolfeinRace");
    }

    static Pawn MakePawn(ThingDef race) =>
        new Pawn { def = race, jobs = new Pawn_JobTracker { curJob = new Job() }, needs = new Pawn_NeedsTracker() };

    static System.Collections.Generic.List<ThoughtDef> Eat(Pawn pawn, string food, Pawn feeder = null)
    {
        feeder ??= pawn;
        // With no current job, `?.` skips the assignment, so no food target is set.
        feeder.jobs.curJob?.targets[(int)TargetIndex.A] = new LocalTargetInfo { Thing = new Thing { def = new ThingDef { defName = food } } };
        var toil = Toils_Ingest.FinalizeIngest(pawn, TargetIndex.A);
        // The eater is pawn, but the actor is the feeder, so one pawn can feed another.
        toil.actor = feeder;
        toil.finishActions.ForEach(action => action());
        // This gives null when mood has been cleared, as at 172.
        return pawn.needs.mood?.thoughts.memories.Memories;
    }

    [Fact]
    public void ModRegistersPatchUnderPackageId() =>
        Assert.Contains(ModConstants.ModPackageId, Harmony.GetPatchInfo(typeof(Toils_Ingest).GetMethod("FinalizeIngest")).Owners);

    [Fact]
    public void EveryDefOfFieldBindsToItsDef() =>
        Assert.All(typeof(WCDDefOf).GetFields(), field => Assert.Equal(field.Name, ((Def)field.GetValue(null))?.defName));

    [Fact]
    public void WolfeinGainsMemoryForEachChocolate()
    {
        var pawn = MakePawn(WCDDefOf.Wolfein_Race);
        Assert.Single(Eat(pawn, "WCD_CrispyDog"), WCDDefOf.Wolfein_AteChocolate);
        // The count is 2 because memories pile up on the same pawn's list across calls.
        Assert.Equal(2, Eat(pawn, "WCD_SnowCapMocha").Count);
        pawn.jobs.curJob = null;
        // The eater has no job here, but a feeder of another race who has a job still adds the
        // memory. This shows that the food comes from the actor's job.
        Assert.Equal(3, Eat(pawn, "WCD_CrispyDog", MakePawn(new ThingDef())).Count);
    }

    [Fact]
    public void OthersGainNothing()
    {
        var pawn = MakePawn(WCDDefOf.Wolfein_Race);
        Assert.Empty(Eat(MakePawn(new ThingDef()), "WCD_CrispyDog"));
        // Def names match case-sensitively, so lowercase gains nothing.
        Assert.Empty(Eat(pawn, "wcd_crispydog"));
        pawn.jobs.curJob = null;
        Assert.Empty(Eat(pawn, "WCD_CrispyDog"));
        pawn.jobs.curJob = new Job();
        pawn.needs.mood = null;
        // There is no assertion, so this passes as long as eating with a null mood throws nothing.
        Eat(pawn, "WCD_CrispyDog");
    }
}

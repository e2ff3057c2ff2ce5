/*
 * Does the game's part: loads the mod, binds the defs, has a pawn of the race named
 * first finish each food named after it, printing the food and the pawn's memories.
 * From the repository root: dotnet run example/Example.cs -- RACE FOOD...
 */
#:project ../src/WolfeinChocolateDelicacies.csproj
#:property PublishAot=false
using RimWorld;
using Verse;
using Verse.AI;
using WolfeinChocolateDelicacies;

new WCDMod(new ModContentPack());
DefOfLoader.Load(typeof(WCDMod).Assembly, ".", "stubs/WolfeinRace");
var race = args[0] == nameof(WCDDefOf.Wolfein_Race) ? WCDDefOf.Wolfein_Race : new ThingDef { defName = args[0] };
var pawn = new Pawn { def = race, jobs = new Pawn_JobTracker { curJob = new Job() }, needs = new Pawn_NeedsTracker() };
foreach (var food in args[1..])
{
    pawn.jobs.curJob.targets[(int)TargetIndex.A] = new LocalTargetInfo { Thing = new Thing { def = new ThingDef { defName = food } } };
    var toil = Toils_Ingest.FinalizeIngest(pawn, TargetIndex.A);
    toil.actor = pawn;
    toil.finishActions.ForEach(action => action());
    Console.WriteLine($"{food}: [{string.Join(", ", pawn.needs.mood.thoughts.memories.Memories.Select(memory => memory.defName))}]");
}

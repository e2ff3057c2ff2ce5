/*
 * Stand-in for RimWorld's Assembly-CSharp: the members the mod calls. DefOfLoader binds [DefOf]
 * fields from Defs XML as the game does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Verse;
using Verse.AI;

namespace Verse
{
    public class Def { public string defName; }
    public class ThingDef : Def { }
    public class Thing { public ThingDef def; }
    public class Pawn : Thing { public Pawn_JobTracker jobs; public RimWorld.Pawn_NeedsTracker needs; }
    public class ModContentPack { }
    public abstract class Mod { public Mod(ModContentPack content) { } }

    public static class Log { public static void Message(string text) => Console.WriteLine(text); }
}

namespace Verse.AI
{
    public enum TargetIndex { None, A, B, C }

    public struct LocalTargetInfo { public Thing Thing { get; set; } }

    public class Job
    {
        public LocalTargetInfo[] targets = new LocalTargetInfo[4];
        public LocalTargetInfo GetTarget(TargetIndex ind) => targets[(int)ind];
    }

    public class Pawn_JobTracker { public Job curJob; }
    public class Toil
    {
        public Pawn actor;
        public List<Action> finishActions = new List<Action>();
        public void AddFinishAction(Action action) => finishActions.Add(action);
    }
}

namespace RimWorld
{
    public class DefOf : Attribute { }
    public class ThoughtDef : Def { }
    public class Precept { }

    public class MemoryThoughtHandler
    {
        public List<ThoughtDef> Memories = new List<ThoughtDef>();
        /// <summary>
        /// Appends every def and ignores the other pawn and the precept. RimWorld's handler instead
        /// builds a memory thought and may stack or refuse it.
        /// </summary>
        public void TryGainMemory(ThoughtDef def, Pawn otherPawn = null, Precept sourcePrecept = null) => Memories.Add(def);
    }

    public class ThoughtHandler { public MemoryThoughtHandler memories = new MemoryThoughtHandler(); }
    public class Need_Mood { public ThoughtHandler thoughts = new ThoughtHandler(); }
    public class Pawn_NeedsTracker { public Need_Mood mood = new Need_Mood(); }

    public static class Toils_Ingest
    {
        /// <summary>
        /// Ignores both arguments and returns an empty Toil, unlike RimWorld, whose toil ingests
        /// the target. Here only finish actions that a patch adds do anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Toil FinalizeIngest(Pawn ingester, TargetIndex ingestibleInd) => new Toil();
    }

    public static class DefOfLoader
    {
        public static void Load(Assembly modAssembly, params string[] modDirs)
        {
            var read = new HashSet<string>();
            foreach (var dir in modDirs)
                foreach (var file in Directory.GetFiles(Path.Combine(dir, "Defs"), "*.xml", SearchOption.AllDirectories))
                    foreach (var def in XDocument.Load(file).Root.Elements())
                        read.Add(def.Name + "/" + (string)def.Element("defName"));
            foreach (var type in modAssembly.GetTypes().Where(t => t.IsDefined(typeof(DefOf), false)))
                foreach (var field in type.GetFields())
                    if (read.Contains(field.FieldType.Name + "/" + field.Name))
                    {
                        var def = (Def)Activator.CreateInstance(field.FieldType);
                        def.defName = field.Name;
                        field.SetValue(null, def);
                    }
        }
    }
}

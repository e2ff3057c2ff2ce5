/*
 * Static def references that RimWorld's DefOf loader fills by matching each field name to a def of
 * that field's type with the same defName. The ingestion patch reads Wolfein_Race to recognise the
 * race and Wolfein_AteChocolate as the memory to grant.
 */
using RimWorld;
using Verse;

namespace WolfeinChocolateDelicacies
{
    [DefOf]
    public static class WCDDefOf
    {
        public static ThoughtDef WCD_AteCrispyDog;

        public static ThoughtDef WCD_AteGlobeCup;

        public static ThoughtDef WCD_AteChocolateCake;

        public static ThoughtDef WCD_AteFerreroRocher;

        public static ThoughtDef WCD_AteChocolatePineapplePizza;

        public static ThoughtDef WCD_AteChocolatePorkInSauce;

        public static ThoughtDef WCD_AteChocolateMacaron;

        public static ThoughtDef WCD_AteChocolateBanana;

        public static ThoughtDef WCD_DrankSnowCapMocha;

        public static ThingDef Wolfein_Race;

        public static ThoughtDef Wolfein_AteChocolate;
    }
}

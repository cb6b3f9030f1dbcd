/*
 * Moves the damaged thing to a random standable, unfogged cell on the instigator's map, makes a
 * pawn drop its current job, then applies ordinary damage through the base worker.
 */
using Verse.AI;
using Verse;
using Verse.Sound;
using RimWorld;

namespace SollaRen
{
    public class DamageWorker_ElsavanRandomTeleport : DamageWorker
    {
        public override DamageResult Apply(DamageInfo dinfo, Thing thing)
        {
            // The map comes from the instigator, not the target, so the hit needs an instigator on
            // a map.
            Map map = dinfo.Instigator.Map;
            thing.Position = RandomStandableCell(map);
            if (thing is Pawn)
            {
                Pawn pawn = thing as Pawn;
                pawn.jobs.EndCurrentJob(JobCondition.InterruptForced, true);
            }
            return base.Apply(dinfo, thing);
        }

        public static IntVec3 RandomStandableCell(Map map)
        {
            return CellFinderLoose.RandomCellWith(c => c.Standable(map) && !c.Fogged(map), map, 1000);
        }
    }
}

using Verse.AI;
using Verse;
using Verse.Sound;
using RimWorld;

namespace SollaRen
{
    /// <summary>
    /// Damage worker that drops the hit thing on a random cell in the 8 cells around the
    /// instigator, then applies normal damage.
    /// </summary>
    public class DamageWorker_SollaRen : DamageWorker
    {
        public override DamageResult Apply(DamageInfo dinfo, Thing thing)
        {
            // Needs a non-null instigator on a map; the chosen cell is not checked for standability.
            IntVec3 cell;
            do
            {
                cell = dinfo.Instigator.Position.RandomAdjacentCell8Way();
            }
            while (!cell.InBounds(dinfo.Instigator.Map));
            thing.Position = cell;
            if (thing is Pawn)
            {
                Pawn pawn = thing as Pawn;
                pawn.jobs.EndCurrentJob(JobCondition.InterruptForced, true);
            }
            return base.Apply(dinfo, thing);
        }
    }
}

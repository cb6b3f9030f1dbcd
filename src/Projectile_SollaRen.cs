/*
 * Turns a projectile into a teleport for whoever launched it: on impact, or after the def's
 * explosion delay in ticks, the projectile removes itself and its launcher jumps to where it
 * landed. A pending delay is saved with the game.
 */
using Verse.Sound;
using RimWorld;
using Verse;
using Verse.AI;

namespace SollaRen
{
    public class Projectile_SollaRen : Projectile
    {
        private int ticksToDe;

        public override void ExposeData()
        {
            base.ExposeData();
            Scribe_Values.Look(ref ticksToDe, "ticksToDe", 0);
        }

        public override void Tick()
        {
            base.Tick();
            // Zero means no countdown is running, so Explode fires once, on the tick the count
            // reaches zero.
            if (ticksToDe > 0)
            {
                ticksToDe--;
                if (ticksToDe <= 0)
                {
                    Explode();
                }
            }
        }

        protected override void Impact(Thing hitThing)
        {
            // Explodes on impact when the def sets no delay; otherwise Tick counts the delay down.
            if (def.projectile.explosionDelay == 0)
            {
                Explode();
            }
            else
            {
                ticksToDe = def.projectile.explosionDelay;
            }
        }

        protected virtual void Explode()
        {
            Destroy();
            launcher.Position = Position;
            Pawn pawn = launcher as Pawn;
            if (pawn != null)
            {
                pawn.jobs.EndCurrentJob(JobCondition.InterruptForced, true);
            }
        }
    }
}

/*
 * Casting moves the caster straight onto the target cell without checking it, ends a pawn caster's
 * current job, and always reports success.
 */
using RimWorld;
using Verse;
using UnityEngine;
using Verse.AI;

namespace SollaRen
{
    public class Verb_SollaRen : Verb
    {
        protected override bool TryCastShot()
        {
            caster.Position = currentTarget.Cell;
            if (caster is Pawn)
            {
                Pawn pawn = caster as Pawn;
                pawn.jobs.EndCurrentJob(JobCondition.InterruptForced, true);
            }
            return true;
        }
    }
}

/*
 * Checks the SollaRen workers on tiny stub maps: each test runs one worker against the shared pawn
 * or a plain thing, asserts where it ends up, and four of the five then check that the pawn's job
 * was ended with InterruptForced.
 */
using SollaRen;
using Verse;
using Verse.AI;
using Xunit;

public class JobTests
{
    readonly Pawn pawn = new Pawn();

    void JobEnded() => Assert.Equal(JobCondition.InterruptForced, pawn.jobs.ended);

    Projectile_SollaRen Fly() => new Projectile_SollaRen { launcher = pawn, destination = new IntVec3(3, 4), ticksToImpact = 1 };

    [Fact]
    public void TeleportSkipsFogAndWalls()
    {
        var map = new Map(2);
        // Fog on (0, 0) and walls on (1, 0) and (0, 1) leave (1, 1) as the only allowed cell, so
        // all twenty random teleports must land there.
        map.fog[0, 0] = map.walls[1, 0] = map.walls[0, 1] = true;
        for (int i = 0; i < 20; i++)
        {
            Assert.NotNull(new DamageWorker_ElsavanRandomTeleport().Apply(new DamageInfo { Instigator = new Thing { Map = map } }, pawn));
            Assert.Equal(new IntVec3(1, 1), pawn.Position);
        }
        JobEnded();
    }

    [Fact]
    public void DamageDropsThingsNextToInstigator()
    {
        for (int i = 0; i < 9; i++)
        {
            // Only the first pass hits the pawn, so its job can be checked afterwards; the other
            // eight use plain things.
            var hit = i > 0 ? new Thing() : pawn;
            Assert.NotNull(new DamageWorker_SollaRen().Apply(new DamageInfo { Instigator = new Thing { Map = new Map(2) } }, hit));
            // The instigator sits at the default (0, 0), so the three in-bounds neighbours on a 2
            // by 2 map are the only acceptable drop cells.
            Assert.Contains(hit.Position, new[] { new IntVec3(1, 0), new IntVec3(0, 1), new IntVec3(1, 1) });
        }
        JobEnded();
    }

    [Fact]
    public void ProjectileMovesLauncherWhereItExplodes()
    {
        var projectile = Fly();
        projectile.Tick();
        Assert.True(projectile.Destroyed);
        Assert.Equal(projectile.destination, pawn.Position);
        JobEnded();
    }

    [Fact]
    public void DelayedExplosionSurvivesSaveAndLoad()
    {
        var landed = Fly();
        landed.def.projectile.explosionDelay = 3;
        landed.Tick();
        landed.ExposeData();
        // ExposeData above wrote into Scribe_Values' static table; switching to loading makes the
        // fresh projectile read those values back.
        Scribe_Values.loading = true;
        var loaded = new Projectile_SollaRen { launcher = pawn, Position = landed.Position };
        loaded.ExposeData();
        loaded.Tick();
        // The restored countdown has not run out yet, so the launcher still holds its default
        // position.
        Assert.Equal(new IntVec3(), pawn.Position);
        loaded.Tick();
        // The second tick finishes the delay and moves the launcher to the landing cell.
        Assert.Equal(loaded.Position, pawn.Position);
    }

    [Fact]
    public void VerbMovesCasterToTarget()
    {
        Assert.True(new Verb_SollaRen { caster = pawn }.TryStartCastOn(new LocalTargetInfo { Cell = new IntVec3(2, 3) }));
        Assert.Equal(new IntVec3(2, 3), pawn.Position);
        JobEnded();
    }
}

// Stand-in for the game's assemblies.
using System;
using System.Collections;
using Verse;
using Verse.AI;

namespace Verse
{
    public class Thing
    {
        public ThingDef def = new ThingDef();
        public Map Map;
        public IntVec3 Position;
        public bool Destroyed;

        public void Destroy() => Destroyed = true;

        public virtual void ExposeData()
        {
        }
    }

    public class Pawn : Thing
    {
        public Pawn_JobTracker jobs = new Pawn_JobTracker();
    }

    public class Map
    {
        public int size;
        public bool[,] fog, walls;

        public Map(int size) => (this.size, fog, walls) = (size, new bool[size, size], new bool[size, size]);
    }

    public struct IntVec3
    {
        internal static Random random = new Random();
        public int x, z;

        public IntVec3(int x, int z) => (this.x, this.z) = (x, z);

        public IntVec3 RandomAdjacentCell8Way()
        {
            int i = random.Next(8);
            i += i / 4; // skips 4, the centre
            return new IntVec3(x + i % 3 - 1, z + i / 3 - 1);
        }

        public bool InBounds(Map map) => (uint)x < map.size && (uint)z < map.size;

        public bool Standable(Map map) => InBounds(map) && !map.walls[x, z];

        public bool Fogged(Map map) => map.fog[x, z];

        public override string ToString() => $"({x}, {z})";
    }

    public class ThingDef
    {
        public ProjectileProperties projectile = new ProjectileProperties();
    }

    public class ProjectileProperties
    {
        public int explosionDelay;
    }

    public abstract class Projectile : Thing
    {
        public Thing launcher;
        public IntVec3 destination;
        public int ticksToImpact;

        public virtual void Tick()
        {
            if (--ticksToImpact == 0)
            {
                Position = destination;
                Impact(null);
            }
        }

        protected abstract void Impact(Thing hitThing);
    }

    public struct LocalTargetInfo
    {
        public IntVec3 Cell;
    }

    public abstract class Verb
    {
        public Thing caster;
        public LocalTargetInfo currentTarget;

        public bool TryStartCastOn(LocalTargetInfo target)
        {
            currentTarget = target;
            return TryCastShot();
        }

        protected abstract bool TryCastShot();
    }

    public struct DamageInfo
    {
        public Thing Instigator;
    }

    public class DamageResult
    {
    }

    public class DamageWorker
    {
        public virtual DamageResult Apply(DamageInfo dinfo, Thing victim) => new DamageResult();
    }

    public static class Scribe_Values
    {
        public static bool loading;
        public static Hashtable saved = new Hashtable();

        /// <summary>
        /// Values go to a static in-memory table keyed by label instead of a save file as in the
        /// game; on load, a missing or wrongly typed entry gives the default.
        /// </summary>
        public static void Look<T>(ref T value, string label, T defaultValue) =>
            value = !loading ? (T)(saved[label] = value) : saved[label] is T v ? v : defaultValue;
    }
}

namespace Verse.AI
{
    public enum JobCondition
    {
        InterruptForced
    }

    public class Pawn_JobTracker
    {
        public JobCondition? ended;

        /// <summary>
        /// Only the condition is recorded and startNewJob is ignored, whereas the game actually
        /// ends the job and may start another.
        /// </summary>
        public void EndCurrentJob(JobCondition condition, bool startNewJob) => ended = condition;
    }
}

namespace RimWorld
{
    public static class CellFinderLoose
    {
        public static IntVec3 RandomCellWith(Predicate<IntVec3> validator, Map map, int maxTries)
        {
            for (int i = 0; i < maxTries; i++)
            {
                var c = new IntVec3(IntVec3.random.Next(map.size), IntVec3.random.Next(map.size));
                if (validator(c))
                {
                    return c;
                }
            }
            // Failure gives (-1, -1) here, while the game returns IntVec3.Invalid, whose
            // coordinates are -1000.
            return new IntVec3(-1, -1);
        }
    }
}

namespace Verse.Sound
{
    internal class Empty
    {
    }
}

namespace UnityEngine
{
    internal class Empty
    {
    }
}

/*
 * Runs each SollaRen damage worker, the projectile and the verb once against one caster on a 5 by
 * 5 map, printing where the affected pawn ends up after each step.
 */
#:project ../src/SollaRen.csproj
using SollaRen;
using Verse;

var caster = new Pawn { Map = new Map(5), Position = new IntVec3(2, 2) };
var hit = new Pawn();
var dinfo = new DamageInfo { Instigator = caster };
new DamageWorker_ElsavanRandomTeleport().Apply(dinfo, hit);
Console.WriteLine($"random teleport: hit pawn at {hit.Position}");
new DamageWorker_SollaRen().Apply(dinfo, hit);
Console.WriteLine($"damage: hit pawn at {hit.Position}");
// A ticksToImpact of 1 makes this single Tick the impacting one.
new Projectile_SollaRen { launcher = caster, destination = new IntVec3(4, 0), ticksToImpact = 1 }.Tick();
Console.WriteLine($"projectile: launcher at {caster.Position}");
new Verb_SollaRen { caster = caster }.TryStartCastOn(new LocalTargetInfo { Cell = new IntVec3(1, 3) });
Console.WriteLine($"verb: caster at {caster.Position}");

#:project ../src
// The game's part: args G N R; a plant on N cells, R of them roofed, sky glow G, ticked and drawn.
using sd_adv_powergen;
using Verse;

var map = new Map();
map.skyManager.CurSkyGlow = float.Parse(args[0]);
var plant = new ThingWithComps { Map = map };
for (var i = 0; i < int.Parse(args[1]); i++) plant.cells.Add(new IntVec3(i, 0));
// R must not exceed N, because the roofed cells are taken from plant.cells and a larger R throws.
for (var i = 0; i < int.Parse(args[2]); i++) map.roofGrid.roofed.Add(plant.cells[i]);
var comp = new sd_adv_powergen_CompAdvPowerPlantSolar { parent = plant };
comp.CompTick();
comp.PostDraw();
Console.WriteLine($"power {comp.PowerOutput:0} W, bar {GenDraw.drawn[^1].fillPercent * 100:0} %");

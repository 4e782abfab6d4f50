/*
 * Builds a two-cell solar plant with one cell roofed at sky glow 0.5 and ticks it once in the
 * constructor, which xUnit runs again for each test; the tests then check the power output and the
 * bar that PostDraw draws.
 */
#:package xunit.v3@3.2.2
#:project ../src
using sd_adv_powergen;
using Verse;
using Xunit;

public class JobTests
{
    private sd_adv_powergen_CompAdvPowerPlantSolar comp = new() { parent = new ThingWithComps { Map = new Map(), cells = { new(0, 0), new(1, 0) } } };

    public JobTests()
    {
        comp.parent.Map.skyManager.CurSkyGlow = 0.5f;
        comp.parent.Map.roofGrid.roofed.Add(new(1, 0));
        comp.CompTick();
    }

    [Fact]
    public void Power() => Assert.Equal(850f, comp.PowerOutput);

    [Fact]
    public void Bar()
    {
        comp.PostDraw();
        Assert.Equal(0.25f, GenDraw.drawn[^1].fillPercent);
        Assert.Equal(1, GenDraw.drawn[^1].rotation.AsInt);
    }
}

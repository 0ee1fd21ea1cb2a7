using System.Linq;
using Xunit;

// One class: the stand-in's world is shared, so these run one after another.
public class BenchTests
{
    readonly Bench bench = Bench.Build();

    // Runs a frame, then the commands as the program does; returns what the screen shows last.
    string Run(params string[] commands) => commands.Aggregate(bench.Do(""), (shown, command) => bench.Do(command));

    [Fact]
    public void DragMovesBlockToWhereTheMouseLetsGo() => Assert.Contains("R2 at (-3, 1, 0)", Run("drag R2 -3 1"));

    [Fact]
    public void LabelShowsNameAndFollowsBlock() => Assert.Contains("label 'R3' at (450, 400, 10)", Run("drag R3 1 2"));

    [Fact]
    public void HeightIsResistance() => Assert.Contains("R6 at (3, -5, 0), height 6,", Run());

    [Fact]
    public void SlotSumsBlocksInSeriesAndReadsOpenWhenEmpty()
    {
        Assert.Contains("Slot at -3: 5 [R2 R3]", Run("drag R2 -3 0", "drag R3 -3 0"));
        Assert.Contains("Slot at -3: 3 [R3]", Run("drag R2 0 -5"));
        Assert.Contains("Slot at -3: 999999 []", Run("drag R3 0 -5"));
        // Taken out and put back, a block counts once.
        Assert.Contains("Slot at -3: 3 [R3]", Run("drag R3 -3 0"));
    }

    [Fact]
    public void ReadoutIsSixTimesSliderValue() => Assert.Contains("readout 3\n", Run("slide 0.5"));

    [Fact]
    public void NeedleAt180OnlyWhenBridgeBalances()
    {
        Assert.Contains("needle 180,", Run("drag R2 -3 0", "drag R3 0 0", "drag R6 3 0", "slide 0.25"));
        Assert.DoesNotContain("needle 180,", Run("slide 0.3"));
    }

    [Fact]
    public void NeedlePinnedFarOutOfBalance()
    {
        Assert.Contains("needle 273,", Run());
        Assert.Contains("needle 87,", Run("drag R2 -3 0", "drag R3 0 0", "drag R6 3 0", "slide 1"));
    }
}

/*
 * Tests the rounding helper and best-of dice rolls, in the scene collection so that no other test
 * changes the shared random seed mid-test.
 */
using Xunit;

[Collection("Scen")]
public class TärningTester
{
    [Fact]
    public void round_avrundar_till_närmaste_femtal_och_halvvägs_uppåt()
    {
        // Rounds to the nearest multiple of 5, with halves going up: 12 → 10, 12.5 → 15, 13 → 15.
        Assert.Equal(10, Utilities.round(12));
        Assert.Equal(15, Utilities.round(12.5f));
        Assert.Equal(15, Utilities.round(13));
        Assert.Equal(20, Utilities.round(20));
    }

    [Fact]
    public void bestOf_behåller_det_bästa_av_x_slag_med_modifikation()
    {
        // The same seed replays the same rolls, so bestOf(3, 3, 6, 2) must equal the highest of
        // three Dice.d6(3, 2) results; the loop keeps bestOf(1, 2, 4, 2) within 4–10.
        UnityEngine.Random.seed = 7;
        int bäst = System.Math.Max(Dice.d6(3, 2), System.Math.Max(Dice.d6(3, 2), Dice.d6(3, 2)));
        UnityEngine.Random.seed = 7;
        Assert.Equal(bäst, Dice.bestOf(3, 3, 6, 2));

        for (int i = 0; i < 200; i++)
        {
            int slag = Dice.bestOf(1, 2, 4, 2);
            Assert.InRange(slag, 4, 10);
        }
    }
}

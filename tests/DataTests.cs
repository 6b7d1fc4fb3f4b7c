/*
 * Checks that the high score and pledge flag come back after a save and load, and that the number
 * drawer draws one texture per digit from left to right, with a Numbers/N texture first for
 * negatives. Each test resets the shared statics or the drawn list before it runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataTests
{
    [Fact]
    public void SaveThenLoadKeepTheHighScoreAndThePledgeFlag()
    {
        Save.SaveHeighScore(1234);
        Save.SavePleage(1);
        // Zeroing the statics first means the asserts pass only if Load read the saved values
        // back.
        StaticGameData.playersHeighScore = 0;
        StaticGameData.hitPleageButton = 0;

        Load.LoadHeighScore();
        Load.LoadPleage();

        Assert.Equal(1234, StaticGameData.playersHeighScore);
        Assert.Equal(1, StaticGameData.hitPleageButton);
    }

    [Theory]
    [InlineData(305, new[] { "Numbers/3", "Numbers/0", "Numbers/5" })]
    [InlineData(0, new[] { "Numbers/0" })]
    [InlineData(-42, new[] { "Numbers/N", "Numbers/4", "Numbers/N", "Numbers/2" })]
    public void DrawNumberDrawsTheDigitsLeftToRightWithTheSignFirst(long number, string[] textures)
    {
        // Clearing Drawn first means the sequence check below compares only the draws made by this
        // call.
        Engine.Drawn.Clear();

        StaticDrawNumber.DrawNumebr(number, new Vector2(10, 20));

        Assert.Equal(textures, Engine.Drawn.Select(drawn => drawn.name));
        float[] digitsX = Engine.Drawn.Where(drawn => drawn.name != "Numbers/N").Select(drawn => drawn.rect.x).ToArray();
        Assert.Equal(digitsX.OrderBy(x => x), digitsX);
        // The start x is 10. The first digit lies right of it exactly when the number is negative,
        // because the sign texture is drawn there first.
        Assert.True(digitsX[0] > 10 == (number < 0));
    }
}

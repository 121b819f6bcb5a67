/*
 * Checks that TipsEngine returns a tip and then holds back only that action's tip while its
 * cooldown runs, and that it returns null for an action that has no tip.
 */
using UselessCompanion.Services;

namespace UselessCompanion.Tests;

public class TipsEngineTests
{
    [Fact]
    public void GetTip_GivesTipThenHoldsItBackWhileItsOwnCooldownRuns()
    {
        var engine = new TipsEngine();

        var tip = engine.GetTip(UserAction.ClickedStartMenu);

        Assert.NotNull(tip);
        Assert.Contains("start", tip, StringComparison.OrdinalIgnoreCase);
        // The immediate repeat falls inside the cooldown, but the check on the next line shows
        // another action is unaffected.
        Assert.Null(engine.GetTip(UserAction.ClickedStartMenu));
        Assert.NotNull(engine.GetTip(UserAction.RightClicked));
    }

    [Fact]
    public void GetTip_ReturnsNullForActionWithoutTip()
    {
        Assert.Null(new TipsEngine().GetTip(UserAction.TypedSlowly));
    }
}

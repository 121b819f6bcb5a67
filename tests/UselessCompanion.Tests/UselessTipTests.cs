/*
 * Checks that UselessTip returns one of its Messages, that this starts its cooldown, and that
 * CanTrigger stays false until LastTriggered is older than Cooldown.
 */
using UselessCompanion.Models;

namespace UselessCompanion.Tests;

public class UselessTipTests
{
    [Fact]
    public void GetRandomMessage_PicksAMessageAndStartsTheCooldown()
    {
        var tip = new UselessTip
        {
            TriggerDescription = "Test",
            Cooldown = TimeSpan.FromSeconds(60),
            Messages = ["a", "b", "c"],
        };
        Assert.True(tip.CanTrigger());

        Assert.Contains(tip.GetRandomMessage(), tip.Messages);
        Assert.False(tip.CanTrigger());

        // Last triggered 55 seconds ago against a 60-second cooldown, so it is still blocked.
        tip.LastTriggered = DateTime.Now - tip.Cooldown + TimeSpan.FromSeconds(5);
        Assert.False(tip.CanTrigger());
        // Last triggered 61 seconds ago, so the cooldown has passed.
        tip.LastTriggered = DateTime.Now - tip.Cooldown - TimeSpan.FromSeconds(1);
        Assert.True(tip.CanTrigger());
    }
}

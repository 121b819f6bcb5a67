/*
 * Holds a tip's messages and cooldown; GetRandomMessage stamps LastTriggered, which CanTrigger
 * compares against Cooldown before the next message is handed out.
 */
namespace UselessCompanion.Models;

public class UselessTip
{
    public required string TriggerDescription { get; init; }
    public required string[] Messages { get; init; }
    public TimeSpan Cooldown { get; init; } = TimeSpan.FromSeconds(30);
    /// <summary>
    /// MinValue lets the very first CanTrigger call pass.
    /// </summary>
    public DateTime LastTriggered { get; set; } = DateTime.MinValue;

    public bool CanTrigger() => DateTime.Now - LastTriggered > Cooldown;

    public string GetRandomMessage()
    {
        LastTriggered = DateTime.Now;
        return Messages[Random.Shared.Next(Messages.Length)];
    }
}

/*
 * Prints one line per command-line argument, giving the named action's tip or saying that the name
 * is unknown or that no tip is available.
 */
using UselessCompanion.Services;

var engine = new TipsEngine();
foreach (var name in args)
{
    // IsDefined is needed because TryParse also accepts numeric strings such as "99" that name no
    // member.
    if (!Enum.TryParse(name, out UserAction action) || !Enum.IsDefined(action))
    {
        Console.WriteLine($"{name}: not a known action");
        continue;
    }
    Console.WriteLine($"{action}: {engine.GetTip(action) ?? "(no tip now)"}");
}

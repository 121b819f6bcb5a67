/*
 * Maps each reported user action to a tip and hands out a message only when that tip's cooldown
 * has passed. A caller passes a UserAction to GetTip, which looks the tip up in a dictionary built
 * once per engine and asks whether enough time has elapsed. If it has, the tip returns a random
 * message and restarts its own cooldown in the same call. Cooldown state lives on the tip objects
 * owned by this engine, so two engine instances track time separately. A null result means the
 * action has no tip or is still cooling down.
 */
using UselessCompanion.Models;

namespace UselessCompanion.Services;

/// <summary>
/// Actions a caller can report. Only those with an entry in _tips can ever produce a message; the
/// rest make GetTip return null.
/// </summary>
public enum UserAction
{
    ClickedStartMenu,
    RightClicked,
    UsedCopy,
    UsedPaste,
    UsedCut,
    /// <summary>
    /// SwitchedWindowWithMouse, OpenedTaskManager, ClickedMaximize, ClickedMinimize and TypedSlowly
    /// have no entry in _tips, so reporting any of them always yields null.
    /// </summary>
    SwitchedWindowWithMouse,
    ClosedWindowWithMouse,
    UsedAltTab,
    PressedEnter,
    OpenedTaskManager,
    UsedDelete,
    UsedBackspace,
    ScrolledWithMouse,
    ClickedMaximize,
    ClickedMinimize,
    TypedSlowly,
    MovedMouse,
    DoubleClicked,
}

/// <summary>
/// Holds no state besides _tips; each GetTip call that returns a message changes the LastTriggered
/// of that one tip.
/// </summary>
public class TipsEngine
{
    /// <summary>
    /// Thirteen tips keyed by action, each setting its own Cooldown between 45 and 180 seconds, so
    /// the 30-second default in UselessTip is never used here. The same UselessTip instances are
    /// reused on every call, which is what lets their LastTriggered values carry the cooldown from
    /// one call to the next. An entry with a single message, such as UsedDelete, always returns
    /// that message; entries with two or three messages are picked uniformly through Random.Shared.
    /// </summary>
    private readonly Dictionary<UserAction, UselessTip> _tips = new()
    {
        [UserAction.ClickedStartMenu] = new UselessTip
        {
            TriggerDescription = "Clicked Start Menu",
            Cooldown = TimeSpan.FromSeconds(60),
            Messages =
            [
                "Ey... jeg ser du nettopp åpnet startmenyen ved å klikke på den med musa. Visste du at du kan bruke tastekombinasjonen Ctrl+Esc i stedet?! Mye mer effektivt!",
                "Hei hei! Du trykket på Start-knappen! Men visste du at Windows-tasten gjør NØYAKTIG det samme? Tenk på alle kaloriene du kunne spart!",
                "Obs! Du brukte musa til å åpne Start-menyen. En EKTE power user ville brukt Win-tasten. Bare et tips! 😏",
            ]
        },

        [UserAction.RightClicked] = new UselessTip
        {
            TriggerDescription = "Right-clicked",
            Cooldown = TimeSpan.FromSeconds(45),
            Messages =
            [
                "Oi oi oi! Et høyreklikk! Visste du at Shift+F10 gjør akkurat det samme? Mye kulere å bruke tastaturet!",
                "Jeg la merke til at du høyreklikket. Prøv heller Shift+F10 neste gang, da slipper du å løfte hånden fra tastaturet! Produktivitet++!",
                "Høyreklikk detektert! 🖱️ Hva om du brukte menyknappen på tastaturet i stedet? Den knappen mellom Alt og Ctrl som INGEN bruker!",
            ]
        },

        [UserAction.UsedCopy] = new UselessTip
        {
            TriggerDescription = "Used Ctrl+C",
            Cooldown = TimeSpan.FromSeconds(45),
            Messages =
            [
                "Å, du brukte Ctrl+C for å kopiere! Men visste du at du også kan bruke Ctrl+Insert? Det er den ORIGINALE kopieringskombinasjonen! Retro er kult!",
                "Kopiering detektert! Fun fact: Du kan også markere tekst og bruke høyreklikk → Kopier. Tre steg i stedet for ett! Men det føles så mye mer... grundig.",
            ]
        },

        [UserAction.UsedPaste] = new UselessTip
        {
            TriggerDescription = "Used Ctrl+V",
            Cooldown = TimeSpan.FromSeconds(45),
            Messages =
            [
                "Ctrl+V? Pff! Visste du at Shift+Insert er den EGENTLIGE lime-kommandoen? Ctrl+V er bare for amatører!",
                "Hei! Du limte inn noe! Neste gang kan du prøve Shift+Insert for en mer autentisk PC-opplevelse. Det er som vinyl vs. Spotify!",
            ]
        },

        [UserAction.UsedCut] = new UselessTip
        {
            TriggerDescription = "Used Ctrl+X",
            Cooldown = TimeSpan.FromSeconds(45),
            Messages =
            [
                "Ctrl+X? Visste du at Shift+Delete også klipper ut? Det er som en hemmelig agentkommando! 🕵️",
                "Klipping detektert! Shift+Delete er det OG-alternativet. Ctrl+X ble lagt til senere for folk som ikke klarte å huske de ekte snarveiene.",
            ]
        },

        [UserAction.ClosedWindowWithMouse] = new UselessTip
        {
            TriggerDescription = "Closed window with X button",
            Cooldown = TimeSpan.FromSeconds(60),
            Messages =
            [
                "Du lukket nettopp et vindu med X-knappen! Visste du at Alt+F4 er MYE raskere? Du sparer hele 0.3 sekunder! Over et helt liv blir det... la meg regne... minst 4 minutter!",
                "Vent vent vent! Du brukte X-knappen for å lukke et vindu?! Alt+F4 er veien å gå! Det er som forskjellen mellom å ta heisen og å KLATRE opp trappene!",
            ]
        },

        [UserAction.UsedAltTab] = new UselessTip
        {
            TriggerDescription = "Used Alt+Tab",
            Cooldown = TimeSpan.FromSeconds(90),
            Messages =
            [
                "Ooh, Alt+Tab! Fancy! Men visste du at du kan bruke Win+Tab for en MYE penere opplevelse? Det er som å oppgradere fra businessklasse til førsteklasse!",
                "Alt+Tab er SÅ 2005. Prøv Win+Tab neste gang for den ULTIMATE vindubytteopplevelsen! Med 3D-effekter og greier!",
            ]
        },

        [UserAction.PressedEnter] = new UselessTip
        {
            TriggerDescription = "Pressed Enter",
            Cooldown = TimeSpan.FromSeconds(120),
            Messages =
            [
                "Du trykket Enter! Visste du at Ctrl+M gjør NØYAKTIG det samme i de fleste programmer? Ingen grunn til å flytte hånden helt bort til Enter-tasten!",
                "Enter-tasten? I 2026? Visste du at du kan bruke Ctrl+J i noen programmer for linjeskift? Mye mer avansert!",
            ]
        },

        [UserAction.UsedDelete] = new UselessTip
        {
            TriggerDescription = "Pressed Delete",
            Cooldown = TimeSpan.FromSeconds(60),
            Messages =
            [
                "Delete-tasten? Hmm, har du vurdert Ctrl+D i stedet? Det sletter fremover i NOEN programmer. Og i andre programmer gjør det noe helt annet! Overraskelser er gøy!",
            ]
        },

        [UserAction.UsedBackspace] = new UselessTip
        {
            TriggerDescription = "Pressed Backspace",
            Cooldown = TimeSpan.FromSeconds(120),
            Messages =
            [
                "Backspace! Visste du at Ctrl+H er backspace i noen terminaler? Hvis du vil føle deg som en hacker fra 1982, altså!",
                "Så mye sletting! Kanskje du burde skrive saktere og tenke mer før du trykker? Bare en tanke! 🤔",
            ]
        },

        [UserAction.ScrolledWithMouse] = new UselessTip
        {
            TriggerDescription = "Scrolled with mouse wheel",
            Cooldown = TimeSpan.FromSeconds(90),
            Messages =
            [
                "Scrollehjul? Amatørtimen! EKTE power users bruker Page Up og Page Down! Mye mer presist! (Ok, kanskje ikke, men det høres bra ut)",
                "Jeg ser du scroller med musa! Visste du at mellomromstasten scroller ned i nettleseren? Og Shift+mellomrom scroller opp! Hvem trenger et scrollehjul?!",
            ]
        },

        [UserAction.DoubleClicked] = new UselessTip
        {
            TriggerDescription = "Double-clicked",
            Cooldown = TimeSpan.FromSeconds(90),
            Messages =
            [
                "Dobbeltklikk! Visste du at du kan åpne filer med Enter-tasten etter å ha valgt dem? Sparer deg et helt klikk! DET er effektivitet!",
                "To klikk?! I denne økonomien?! Marker filen og trykk Enter i stedet. Spar museklikk — de er en ikke-fornybar ressurs! 🖱️💀",
            ]
        },

        [UserAction.MovedMouse] = new UselessTip
        {
            TriggerDescription = "Moved mouse a lot",
            Cooldown = TimeSpan.FromSeconds(180),
            Messages =
            [
                "Du har flyttet musa ganske mye nå! Visste du at de fleste ting kan gjøres med tastaturet? Musa er egentlig bare en krykke oppfunnet for folk som ikke gidder å lære snarveier!",
                "Musebevegelse detektert! 🖱️ Ifølge mine (helt oppspunnede) beregninger har du brukt 47% mer energi enn nødvendig ved å ikke bruke tastatursnarveier!",
            ]
        },
    };

    /// <summary>
    /// Returns a message for the action or null. Example with PressedEnter and its 120-second
    /// cooldown: a message at t=0, then a call at t=60 gets null, a call at exactly t=120 also gets
    /// null because CanTrigger compares with a strict greater-than, and a call at t=121 gets a
    /// message and restarts the wait.
    /// </summary>
    public string? GetTip(UserAction action)
    {
        // The && short-circuits, so CanTrigger is consulted only for actions that have a tip, and
        // a missing key never throws here.
        if (_tips.TryGetValue(action, out var tip) && tip.CanTrigger())
        {
            // Only this branch updates LastTriggered, so calls rejected during the cooldown do not
            // push the next allowed time further out.
            return tip.GetRandomMessage();
        }
        // Covers both an unmapped action and one still cooling down; the caller cannot tell which
        // case occurred.
        return null;
    }
}

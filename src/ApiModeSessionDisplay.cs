using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The ONE fold (LESSONS "one fold, many surfaces", part A.2, F5) of what the user
/// is looking at into a display summary, shaped for the phone — from the SAME
/// sources the terminal's badge and footer state machine read
/// (<see cref="ApiModeSession.UserHasTheWheel"/>,
/// <see cref="ApiModeSession.HasWorkInFlight"/>,
/// <see cref="ApiModeSession.TurnNumber"/>,
/// <see cref="ApiModeSession.PromptQueue"/>,
/// <see cref="ApiModeSession.LastTurnEnding"/>). The holder computes it; the
/// transport carries it; the phone's existing row glyph feeds from it — browser
/// state machines never live, only transports and renderers
/// (LESSONS "Phone is a thin page over the holder").
///
/// Also part A.2(a) of the desk wheel (development-status.md §17.6,
/// api-mode-desk-wheel.md), one addition to the one fold: <see cref="WheelAction"/>.
/// Card metadata is canonical (LESSONS "Canonical metadata, derived
/// presentation"): the holder decides WHO holds the wheel, the allowed next
/// action, and WHY not and says the word in English; the phone renders the
/// stable <see cref="ApiModeWheelAction.Verb"/> toward the mode-blind route.
/// Nothing phone-side derives the state from display strings.
/// </summary>
public sealed class ApiModeSessionDisplay
{
    /// <summary>
    /// Stable state key the phone renders toward glyphs/treatments — never
    /// parsed for words: working | waiting | ended | queued | user.
    /// </summary>
    public string Kind { get; set; } = "";

    /// <summary>
    /// Stable attention tone the phone renders toward a colored accent — one
    /// honest signal per condition, no decorative color (Council, "Intentional
    /// Color", 2026-05-03): good (waiting on you | the turn ended — go look) |
    /// warn (needs your approval before the work can continue) |
    /// bad (a failure) | neutral (nothing to flag: working, queued, you have
    /// the wheel). Card metadata is canonical (LESSONS "Canonical metadata,
    /// derived presentation"): the holder decides the tone, the transport
    /// carries it, the page renders it and never parses.
    /// </summary>
    public string Tone { get; set; } = "";

    /// <summary>
    /// Folded from ApiModeSession.UserHasTheWheel. The phone reads this flag and WheelAction rather
    /// than inferring who holds the wheel from Kind or the label strings.
    /// </summary>
    public bool UserHasTheWheel { get; set; }

    public string ConnectionLabel { get; set; } = "";

    public string ActivityLabel { get; set; } = "";

    /// <summary>
    /// Nullable, so null is a third state apart from false. A renderer that coerces null to false
    /// would show not-working when the holder reported nothing.
    /// </summary>
    public bool? Working { get; set; }

    public int? TurnNumber { get; set; }

    /// <summary>
    /// Never null, so zero is the empty-queue value. QueueLabel is optional alongside it and may be
    /// null even when a count is present.
    /// </summary>
    public int QueuedCount { get; set; }

    public string? QueueLabel { get; set; }

    public string? LastTurnEnding { get; set; }

    /// <summary>
    /// Card-authoritative basis for the agent half of queue controls:
    /// present+true enables verbs, present+false disables with reason,
    /// absent means unknown and disables with reason (Card context inheritance).
    /// </summary>
    public bool? AgentConnected { get; set; }

    /// <summary>
    /// What the viewer may do with the wheel next — holder folded (F5).
    /// Same precedence as the action area: holder gone (ended) → waiting
    /// (Take the wheel) → escalation (How do I help?) → user holds
    /// (Give back) → agent holds (Take the wheel).
    /// </summary>
    public ApiModeWheelAction? WheelAction { get; set; }

    public string AgentLabel { get; set; } = "";
}

/// <summary>
/// The one viewer action the holder allows right now. <see cref="Verb"/> is the
/// stable signal the page renders a button around and maps to a mode-blind route
/// (take-wheel → POST /take-wheel, give-wheel → POST /return-wheel) — it never
/// parses <see cref="Label"/> (LESSONS "Action enablement needs holder truth"
/// close-term: no page-local derivation of what the holder permits). When
/// <see cref="Enabled"/> is false the holder says WHY in
/// <see cref="DisabledReason"/>, plain English, no implementation jargon.
/// </summary>
public sealed class ApiModeWheelAction
{
    /// <summary>
    /// The page renders Verb and Label as given and takes enablement only from this flag. It never
    /// decides on its own what the holder permits.
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>Stable action key the page renders: take-wheel | give-wheel | none — never parsed for words.</summary>
    public string Verb { get; set; } = "";

    public string Label { get; set; } = "";

    /// <summary>
    /// Holder text shown verbatim when Enabled is false, never parsed. Expected to be null while
    /// the action is enabled.
    /// </summary>
    public string? DisabledReason { get; set; }
}

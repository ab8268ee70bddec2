using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One kind vocabulary the host folds AND the phone reads (mobile-alert-log.md part B) —
/// shared so a word can never drift between the two sides of the wall. CLOSED for now
/// (OQ7): the log can hold more kinds, but the fold knows exactly these; a new kind is a
/// build fold change, the same stance as <see cref="AlertTones"/>.
/// </summary>
public static class AlertKinds
{
    /// <summary>The restart channel's request — auto-create banner, Open alerts page (part E).</summary>
    public const string RestartRequest = "restart-request";
    /// <summary>A pending secret-transfer — auto-create banner, Open alerts page.</summary>
    public const string SecretTransfer = "secret-transfer";
    /// <summary>A pending message-request — auto-create banner, Open alerts page (part E).</summary>
    public const string MessageRequest = "message-request";
    /// <summary>
    /// An ownerless factory inbox row that has been sitting unclaimed past the stuck
    /// threshold — auto-create banner, Open alerts page (part E of the factory messages
    /// pickup design). Appears only, never disappears: the wall has no durable per-message
    /// terminal state (OK is per channel, OQ6), so an answered pick-up simply stops
    /// extending the row instead of clearing it.
    /// </summary>
    public const string FactoryInboxStuck = "factory-inbox-stuck";

    /// <summary>
    /// The stable row id: "kind:sourceId" — matches the substrate's seen-marker key shape
    /// (per channel + source id, mobile-alert-log.md part A.2).
    /// </summary>
    public static string IdOf(string kind, string sourceId) => kind + ":" + sourceId;

    /// <summary>
    /// The phone alerts page with the row pre-selected (ApiModeApp's list branch honors
    /// <c>?alert=&lt;id&gt;</c> and auto-opens the matching row once the list has delivered
    /// it). The id is a path segment from a mobile-supplied surface — escaped before it
    /// lands in an href (plugin CLAUDE.md fresh-eyes rule 1).
    /// </summary>
    public static string PhoneUrlOf(string alertId) =>
        "/mobile/alerts?alert=" + Uri.EscapeDataString(alertId);

    /// <summary>The four kinds the fold can produce today.</summary>
    public static readonly IReadOnlyList<string> All =
        [RestartRequest, SecretTransfer, MessageRequest, FactoryInboxStuck];
}

/// <summary>
/// The alert row tones (part B) — the same good | bad | neutral vocabulary as the cockpit's
/// walk-away feed, shared so both surfaces speak one.
/// </summary>
public static class AlertTones
{
    /// <summary>
    /// These values are the lowercase wire words that both the host and the phone match on.
    /// Changing a value changes the shared vocabulary on both sides of the wall, not just the
    /// host's copy.
    /// </summary>
    public const string Good = "good";
    public const string Bad = "bad";
    public const string Neutral = "neutral";

    /// <summary>
    /// All must list exactly the constants above. A tone added as a constant but left out here is
    /// missing from anything that enumerates All, even though the constant exists.
    /// </summary>
    public static readonly IReadOnlyList<string> All = [Good, Bad, Neutral];
}

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Wire shape of the compact-context instruction body (REST and the control-fleet
/// mailbox both carry camelCase JSON like every other built-in route).
/// <para>
/// <see cref="ContinuePrompt"/> has THREE states the runtime distinguishes (card
/// prompt queue §, AD-3 omit-means-auto): JSON absent / <c>null</c> is AUTO — the
/// user has not eased the carry-forward, so the holder folds the card's one
/// mechanic prompt from its held conversation at this instant (the card
/// controller's effective prompt, or the mechanic default); <c>""</c> is the
/// user's explicit NONE (startup becomes ready, carry-forward switched off —
/// distinct from auto); a non-empty value is the user's OWN text. The three
/// states travel as that truth — never defaulted between them: serializers
/// preserve them (plain string here; the mailbox encoder's C1 rule for DTOs
/// with no default parameter value), or ride a typed command
/// (NamedCommandRequest).
/// </para>
/// </summary>
public sealed class CompactContextRequest
{
    /// <summary>
    /// Keep this a plain nullable string with no default value. Null means auto, "" means none, and
    /// any other text is the user's own. Collapsing null into "" would switch carry-forward off.
    /// </summary>
    public string? ContinuePrompt { get; set; }
}

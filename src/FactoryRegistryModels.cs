using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// One registered factory: its id, title, folder, computer and stations, its goal and purpose,
/// and who registered or archived it and when.
/// </summary>
public sealed class RegisteredFactoryDto
{
    /// <summary>The factory id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The factory's display title.</summary>
    public string Title { get; set; } = "";

    /// <summary>The factory's folder.</summary>
    public string Folder { get; set; } = "";

    /// <summary>The computer the factory runs on.</summary>
    public string Computer { get; set; } = "";

    /// <summary>The factory's registered stations.</summary>
    public List<RegisteredFactorySeatDto> Stations { get; set; } = new();

    /// <summary>The boss station, or null when none is named.</summary>
    public string? BossStation { get; set; }

    /// <summary>The goal's text, or null when none is kept.</summary>
    public string? GoalText { get; set; }

    /// <summary>The goal's file, or null when none is kept.</summary>
    public string? GoalFile { get; set; }

    /// <summary>When the goal was approved, or null.</summary>
    public string? GoalApprovedOn { get; set; }

    /// <summary>The factory's purpose, or null.</summary>
    public string? Purpose { get; set; }

    /// <summary>Who registered the factory.</summary>
    public string RegisteredBy { get; set; } = "";

    /// <summary>UTC registration instant.</summary>
    public DateTime RegisteredAtUtc { get; set; }

    /// <summary>UTC archive instant; null while the factory is active.</summary>
    public DateTime? ArchivedAtUtc { get; set; }

    /// <summary>Who archived the factory; null while it is active.</summary>
    public string? ArchivedBy { get; set; }

    /// <summary>The schedules kept when the factory was archived.</summary>
    public List<string> ArchivedSchedules { get; set; } = new();
}

/// <summary>Set or clear a factory's purpose.</summary>
public sealed class SetFactoryPurposeRequest
{
    /// <summary>The new purpose; null clears it.</summary>
    public string? Purpose { get; set; }
}

/// <summary>Every registered factory plus the count.</summary>
public sealed class FactoryRegistryListDto
{
    /// <summary>The number of factories.</summary>
    public int Count { get; set; }

    /// <summary>The registered factories.</summary>
    public List<RegisteredFactoryDto> Factories { get; set; } = new();
}

/// <summary>A factory's goal-number posts, with the latest one.</summary>
public sealed class GoalNumbersDto
{
    /// <summary>The factory id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The latest post, or null when there is none.</summary>
    public GoalNumberDto? Latest { get; set; }

    /// <summary>The number of posts.</summary>
    public int Count { get; set; }

    /// <summary>The posts.</summary>
    public List<GoalNumberDto> Posts { get; set; } = new();
}

/// <summary>An optional override of the agent, model or machine a talk runs on.</summary>
public sealed class FactoryTalkOverrideDto
{
    /// <summary>The agent to use, or null for the default.</summary>
    public string? Agent { get; set; }

    /// <summary>The model to use, or null for the default.</summary>
    public string? Model { get; set; }

    /// <summary>The machine to use, or null for the default.</summary>
    public string? Machine { get; set; }
}

/// <summary>
/// A request to start the agent at a factory seat (v2.44.0 L4/L5).
/// </summary>
public sealed class FactorySeatStartRequest
{
    /// <summary>The replacement agent's station name; the factory agent's own name when empty (a replacement keeps their own word).</summary>
    public string? Name { get; set; }

    /// <summary>The prompt sentence the replacement boots with; the server supplies the default.</summary>
    public string? Prompt { get; set; }

    /// <summary>The comma-separated command set; the factory crew's own single newly-standing station.</summary>
    public string? Task { get; set; }
}

/// <summary>
/// The seat's own "Attention" box (v2.44.0 L5) — every agent's own held browser messages, for
/// the boss's eyes only. <c>Kind</c> picks which presentation the page draws: "empty" (the box's
/// own hidden/empty state), "bound" (N=1/many — a rationale sentence plus every
/// message), "refused" (the serialized handoff refusal banner — the default), or "rejected" (the transport
/// reject).
/// </summary>
public sealed class FactoryTalkRefusalDto
{
    /// <summary>"empty", "bound", "refused", or "rejected" — which presentation the browser draws.</summary>
    public string Kind { get; set; } = "refused";

    /// <summary>"bound" only — the rationale sentence ("N messages request different actions in one station. Handle one at a time; the others remain held."). Empty otherwise.</summary>
    public string Headline { get; set; } = "";

    /// <summary>"rejected" only — the caller's named dismissal sentence; the server's own fallback for an empty/whitespace one. Empty otherwise.</summary>
    public string Reason { get; set; } = "";

    /// <summary>Every held message, one entry each.</summary>
    public List<FactoryTalkHeldCopyDto> Held { get; set; } = new();

    /// <summary>The exact provider/plan named by the held cards' visible footer label, or null when absent (v2.44.0 L5 Q1b).</summary>
    public string? Frees { get; set; }

    /// <summary>The empty state's own "Show held words" button label (v2.44.0 L5 Q1b) — only for <see cref="Kind"/> "empty" or "bound"; null otherwise.</summary>
    public string? ShowLabel { get; set; }

    /// <summary>The empty state's own "Hide held words" button label (v2.44.0 L5 Q1b) — only for <see cref="Kind"/> "empty" or "bound"; null otherwise.</summary>
    public string? HideLabel { get; set; }

    /// <summary>The serialized handoff banner's own "Retry this command" button label (v2.44.0 L5 Q1b) — only for <see cref="Kind"/> "refused"; null otherwise.</summary>
    public string? RetryLabel { get; set; }

    /// <summary>The serialized handoff banner's own secondary-detail paragraph (v2.44.0 L5 Q1b) — only for <see cref="Kind"/> "refused"; null otherwise.</summary>
    public string? Detail { get; set; }
}

/// <summary>One held message's own display fields (v2.44.0 L5).</summary>
public sealed class FactoryTalkHeldCopyDto
{
    /// <summary>The canonical command label ("Start task"/"Stop task"/"Cut task"/"Show task") — null for a copied command.</summary>
    public string? Command { get; set; }

    /// <summary>The target slot's bounded display name ("factory &lt;name&gt;") or, when none is rendered, the exact target mission.</summary>
    public string Slot { get; set; } = "";

    /// <summary>The handed instruction exactly as sent (flattened to one line by the caller before handoff; the server does not re-flatten it).</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// The main panel's own editor mode (v2.44.0 L5) — the seat's own current brief, editable with the
/// same version-guarded write every other single-file editor uses. The draft-mode and conflict-mode
/// labels are empty when the panel is not in that mode.
/// </summary>
public sealed class FactoryBriefEditorViewDto
{
    /// <summary>The version the editor's save is guarded against.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>"Starting agent instruction" — the editor's own heading, pre-joined.</summary>
    public string Heading { get; set; } = "";

    /// <summary>The currently kept saved bytes, whitespace-collapsed to exactly one space via <c>GoalPanel.CollapseTitle</c>. Empty only when no brief row is kept at all.</summary>
    public string StartText { get; set; } = "";

    /// <summary>The waiting sentence, or null when there is none.</summary>
    public string? WaitingText { get; set; }

    /// <summary>The textarea's own initial content. Empty when readonly.</summary>
    public string Text { get; set; } = "";

    /// <summary>"What should the agent do?" — the draft textarea's own field label; empty outside draft mode.</summary>
    public string TextLabel { get; set; } = "";

    /// <summary>The draft's own remaining-bytes wording ("N-byte limit • N bytes left"); empty outside draft mode.</summary>
    public string LimitText { get; set; } = "";

    /// <summary>The draft's own Save button wording; empty outside draft mode.</summary>
    public string SaveLabel { get; set; } = "";

    /// <summary>The draft's own Save button busy wording; empty outside draft mode.</summary>
    public string SaveBusyLabel { get; set; } = "";

    /// <summary>The draft's own Saved stamp; empty outside draft mode.</summary>
    public string SavedText { get; set; } = "";

    /// <summary>The editor's own publish action.</summary>
    public FactoryBriefActionDto Publish { get; set; } = new();

    /// <summary>The draft's own Cancel button label; empty outside draft mode.</summary>
    public string CancelLabel { get; set; } = "";

    /// <summary>The conflict surface's own statement; empty outside conflict mode.</summary>
    public string ConflictText { get; set; } = "";

    /// <summary>The conflict surface's own "Your draft" label; empty outside conflict mode.</summary>
    public string YoursLabel { get; set; } = "";

    /// <summary>The conflict surface's own "Current saved draft" label; empty outside conflict mode.</summary>
    public string TheirsLabel { get; set; } = "";

    /// <summary>The conflict surface's own Save-over button; empty outside conflict mode.</summary>
    public string SaveOverLabel { get; set; } = "";

    /// <summary>The conflict surface's own Take-theirs button; empty outside conflict mode.</summary>
    public string TakeTheirsLabel { get; set; } = "";
}

/// <summary>One fixed two-step publish action (v2.44.0 L5 Q1b) — the same shape for both publish buttons and the history's own publish/bring-back buttons.</summary>
public sealed class FactoryBriefActionDto
{
    /// <summary>The version this action carries.</summary>
    public int Version { get; set; }

    /// <summary>The version the server accepted this action against.</summary>
    public int ExpectedVersion { get; set; }

    /// <summary>The trigger's own label.</summary>
    public string Label { get; set; } = "";

    /// <summary>The busy label drawn once this action's POST is in flight.</summary>
    public string BusyLabel { get; set; } = "";

    /// <summary>The review buffer's space-prefixed confirmation title.</summary>
    public string ConfirmTitle { get; set; } = "";

    /// <summary>The detail paragraphs of this action's own confirmation sentence.</summary>
    public List<string> ConfirmLines { get; set; } = new();

    /// <summary>The confirm button's own label.</summary>
    public string ConfirmLabel { get; set; } = "";

    /// <summary>"Confirmed · version N is now current" — the confirmation feedback.</summary>
    public string DoneText { get; set; } = "";
}

/// <summary>
/// The click-to-read history's fixed table plus one row per kept boss-owned document version (v2.44.0
/// L5 Q1a/Q1b). Each row's version feeds the browser's own version-open URL
/// "./?goal=&lt;id&gt;&amp;file=&lt;version&gt;".
/// </summary>
public sealed class FactoryBriefHistoryViewDto
{
    /// <summary>
    /// The dialog's heading, already worded by the server.
    /// </summary>
    public string Heading { get; set; } = "";
    /// <summary>
    /// The one-line summary drawn above the rows.
    /// </summary>
    public string SummaryText { get; set; } = "";
    /// <summary>"Version · File · Status · Saved by · Saved at · File size · Read": fixed, never from the folder's present filenames.</summary>
    public List<string> Columns { get; set; } = new();
    /// <summary>The glass's own close X's accessible name, owned here rather than recomputed in JS.</summary>
    public string CloseLabel { get; set; } = "";
    /// <summary>
    /// This page's rows, newest first.
    /// </summary>
    public List<FactoryBriefHistoryRowDto> Rows { get; set; } = new();

    /// <summary>Exclusive cursor for the next older page; null when this page reaches the oldest row.</summary>
    public int? NextBefore { get; set; }

    /// <summary>The click-to-read dialog's own page wording.</summary>
    public string? PageText { get; set; }

    /// <summary>
    /// The waiting sentence, or null when there is none.
    /// </summary>
    public string? WaitingText { get; set; }
    /// <summary>
    /// The empty-state sentence, or null when there are rows.
    /// </summary>
    public string? EmptyText { get; set; }
    /// <summary>
    /// The link label for the next older page; null when NextBefore is null.
    /// </summary>
    public string? OlderLabel { get; set; }
    /// <summary>
    /// The link label back to the newest page; null on the newest page.
    /// </summary>
    public string? NewestLabel { get; set; }
}

/// <summary>One boss-owned history row (v2.44.0 L5 Q1a/Q1b).</summary>
public sealed class FactoryBriefHistoryRowDto
{
    /// <summary>
    /// The version number this row's read link opens.
    /// </summary>
    public int Version { get; set; }
    /// <summary>
    /// The version cell's text.
    /// </summary>
    public string Title { get; set; } = "";
    /// <summary>"is being prepared" (Draft) or "is up to date" (the published version).</summary>
    public string StateWord { get; set; } = "";
    /// <summary>"red" (Draft) or "green" (Published) — the page's own palette.</summary>
    public string StateTone { get; set; } = "grey";
    /// <summary>"The boss"/"You, the boss", or "You, the boss (draft)" — one name per version, written once.</summary>
    public string WhoText { get; set; } = "";
    /// <summary>
    /// The saved-at cell, already formatted.
    /// </summary>
    public string WhenText { get; set; } = "";
    /// <summary>
    /// The size cell, already formatted.
    /// </summary>
    public string SizeText { get; set; } = "";
    /// <summary>This row's own read action — "Read version &lt;n&gt; (&lt;state&gt;, &lt;date&gt;)".</summary>
    public string OpenLabel { get; set; } = "";
    /// <summary>
    /// Publish action for this row, or null when the row offers none.
    /// </summary>
    public FactoryBriefActionDto? Publish { get; set; }
    /// <summary>
    /// Bring-back action for this row, or null when the row offers none.
    /// </summary>
    public FactoryBriefActionDto? BringBack { get; set; }
}

/// <summary>A single kept brief version's read view.</summary>
public sealed class FactoryBriefVersionViewDto
{
    /// <summary>
    /// The version being read.
    /// </summary>
    public int Version { get; set; }
    /// <summary>
    /// The dialog title.
    /// </summary>
    public string Title { get; set; } = "";
    /// <summary>
    /// The who-and-when line, already joined.
    /// </summary>
    public string LineText { get; set; } = "";
    /// <summary>
    /// The version's full text as kept.
    /// </summary>
    public string Text { get; set; } = "";
    /// <summary>
    /// The close X's accessible name.
    /// </summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// The seat page (<c>?factory=&lt;id&gt;&amp;station=&lt;server-assigned-name&gt;</c>): the Talk
/// block, Goal, Goal Number, Agent Brief, and this seat's own start activity, per v2.44.0 L4/L5.
/// Every wording, tone, and marker below is already decided server-side; the browser only stamps it.
/// </summary>
public sealed class FactorySeatPageViewDto
{
    /// <summary>Visible marker only when this page's own source is truncated for the browser's read cap.</summary>
    public string? TruncatedText { get; set; }

    /// <summary>The factory id — every crumb link's own <c>?factory=&lt;id&gt;</c> query string.</summary>
    public string FactoryId { get; set; } = "";

    /// <summary>The factory's own title — the first crumb's own label.</summary>
    public string FactoryTitle { get; set; } = "";

    /// <summary>The station id — for the handoff's own <c>station</c> parameter, never visible itself.</summary>
    public string StationId { get; set; } = "";

    /// <summary>The page's one-line crumb trail ("MyFactory / Goal 5 / Stations / pdb-communicator").</summary>
    public string Crumb { get; set; } = "";

    /// <summary>The crumb labels' own link targets, aligned one-to-one with <see cref="Crumb"/>'s own segments before the final "current page" label.</summary>
    public List<string> CrumbHrefs { get; set; } = new();

    /// <summary>The station's own heading — the bound name, or the role word when no card (v2.44.0 L5).</summary>
    public string Name { get; set; } = "";

    /// <summary>The role word — "factory agent"/"factory crew".</summary>
    public string Role { get; set; } = "";

    /// <summary>"Computer ...", or empty when the factory record names no computer.</summary>
    public string ComputerText { get; set; } = "";

    /// <summary>"Starts: ... on ..." — this seat's own namesake starts-log (v2.44.0 L5).</summary>
    public string StartsWord { get; set; } = "";

    /// <summary>"ok" (the "on task" case), "progress" (still booting/starting), or "grey" (never started at this station).</summary>
    public string StartsTone { get; set; } = "grey";

    /// <summary>
    /// The Talk block; never null, so the browser can always read it.
    /// </summary>
    public FactoryTalkDto Talk { get; set; } = new();
    /// <summary>
    /// The Start box; its State picks which fields are set.
    /// </summary>
    public FactorySeatBriefDto Brief { get; set; } = new();
    /// <summary>
    /// This seat's start activity.
    /// </summary>
    public FactorySeatStartsDto Starts { get; set; } = new();
    /// <summary>
    /// The Goal card.
    /// </summary>
    public FactoryGoalCardDto Goal { get; set; } = new();
    /// <summary>
    /// The Goal Number card.
    /// </summary>
    public FactoryGoalNumberCardDto GoalNumber { get; set; } = new();
    /// <summary>
    /// The left-behind block.
    /// </summary>
    public FactorySeatLeftBehindDto LeftBehind { get; set; } = new();
}

/// <summary>The Start box (v2.44.0 L5 Q1b).</summary>
public sealed class FactorySeatBriefDto
{
    /// <summary>"file" (a real saved bytes), "waiting" (factory not yet create-capable), or null (no box drawn at all — the factory record has no station to name here).</summary>
    public string State { get; set; } = "file";
    /// <summary>
    /// The box's heading, already worded.
    /// </summary>
    public string Heading { get; set; } = "";

    /// <summary>The brief's own text, or null when there is none.</summary>
    public string? Text { get; set; }

    /// <summary>The exact version text, only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? VersionText { get; set; }

    /// <summary>"Version N; Last changed at ..." or "Draft version N; Last changed at ...", only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? DraftText { get; set; }

    /// <summary>The waiting sentence, only for <see cref="State"/> "waiting" — null otherwise.</summary>
    public string? WaitingText { get; set; }

    /// <summary>"Path:" row — only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? PathLabel { get; set; }

    /// <summary>Whitespace-collapsed button wording, only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? PathText { get; set; }

    /// <summary>"Computer:" row — only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? ComputerLabel { get; set; }

    /// <summary>This seat's own computer name, only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? ComputerText { get; set; }

    /// <summary>The boss-confirmation metadata sentence, only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? Note { get; set; }

    /// <summary>"Edit starting prompt", only for <see cref="State"/> "file" — empty otherwise.</summary>
    public string EditLabel { get; set; } = "";

    /// <summary>"<c>Version history</c>", only for <see cref="State"/> "file" — null otherwise.</summary>
    public string? HistoryLabel { get; set; }
}

/// <summary>The Goal card.</summary>
public sealed class FactoryGoalCardDto { }

/// <summary>The Goal Number card.</summary>
public sealed class FactoryGoalNumberCardDto { }

/// <summary>One goal-number post.</summary>
public sealed class GoalNumberDto { }

/// <summary>One registered station of a factory.</summary>
public sealed class RegisteredFactorySeatDto { }

/// <summary>The Talk block of a factory page.</summary>
public sealed class FactoryTalkDto
{
    public string? StationId { get; set; }
}

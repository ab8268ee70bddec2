using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// v2.44.0 (Map &amp; audit hardening L2) — one legend chip on the factory map: a spotlight plus the
/// plain-English marking it carries, its own meaning chip, so no reader has to decode a key entry by
/// entry. <see cref="Tone"/> drives the chip's colour (done/active/attention/stopped/neutral);
/// <see cref="Line"/> is "solid" (the answer passes straight down) or "broken" (it loops back).
/// </summary>
public sealed class FactoryMapLegendDto
{
    /// <summary>The chip's plain-English meaning, e.g. "Done", "Waiting on answer (a place card)".</summary>
    public string Text { get; set; } = "";

    /// <summary>
    /// The chip's colour key: "done" (finished, tick), "active" (in motion right now), "attention"
    /// (needs a human call), "stopped" (ended unfinished), or "neutral" (neither positive nor negative).
    /// </summary>
    public string Tone { get; set; } = "neutral";

    /// <summary>"solid" (the answer passes through) or "broken" (the answer goes back); nothing else.</summary>
    public string Line { get; set; } = "solid";
}

/// <summary>
/// v2.44.0 (Map &amp; audit hardening) — the factory map as one coherent data object: the drawn nodes
/// and edges plus every label, tone, empty-state sentence, link and format string the page needs. The
/// server assigns every display string and stamps it into the element - the browser computes only
/// geometry (see <c>FactoryMapLayout.cs</c>).
/// </summary>
public sealed class FactoryMapViewDto
{
    /// <summary>The factory being drawn. Always set.</summary>
    public string FactoryId { get; set; } = "";

    /// <summary>The page title / spotlight copy — the goal number followed by its plain-English title, or the map's name when no goal file titles it (see <c>SeatPresenter.GoalCardTitle</c>). Always set.</summary>
    public string Title { get; set; } = "";

    /// <summary>The one-line status note shown with the title, or "" for none.</summary>
    public string StatusNote { get; set; } = "";

    /// <summary>Shown only when the diagram is missing/unreadable ("No diagram yet" / "The diagram for this goal could not be drawn."). Null = no empty state.</summary>
    public string? EmptyText { get; set; }

    /// <summary>The small caption under the empty state ("goals/journal/00010-test01.md"). Null when there is no empty state.</summary>
    public string? SourceText { get; set; }

    /// <summary>The view box's width in svg units (<c>viewBox="0 0 W H"</c>).</summary>
    public double Width { get; set; }

    /// <summary>The view box's height in svg units (<c>viewBox="0 0 W H"</c>).</summary>
    public double Height { get; set; }

    /// <summary>Every node, already in draw order (layer, then row). Empty only when <see cref="EmptyText"/> is set.</summary>
    public List<FactoryMapNodeDto> Nodes { get; set; } = new();

    /// <summary>Every edge, in draw order. Empty only when <see cref="EmptyText"/> is set.</summary>
    public List<FactoryMapEdgeDto> Edges { get; set; } = new();

    /// <summary>The legend chips beside the page title. Empty only when <see cref="EmptyText"/> is set.</summary>
    public List<FactoryMapLegendDto> Legend { get; set; } = new();

    /// <summary>The change note's label under the legend ("~2026-08-04: Finished."), or "" for none.</summary>
    public string ChangeLabel { get; set; } = "";

    /// <summary>The change note's link target (a dated note in goals/changes/), or "" for none.</summary>
    public string ChangeHref { get; set; } = "";

    /// <summary>The factory's tab strip — empty when there is no <c>state.json</c> to read.</summary>
    public List<FactoryTabDto> Tabs { get; set; } = new();

    /// <summary>
    /// One row per course-card listing — the (already-truncated) lines, the "↓" between them, ordered by the
    /// node's <c>course_card_order</c>. Empty for a node with no <c>course_card</c>.
    /// </summary>
    public List<FactoryAgentRowDto> Agents { get; set; } = new();

    /// <summary>
    /// "<c>./?goal=&lt;n&gt;&amp;tab=questions</c>" — the "N waiting" chip's link, stamped here rather than
    /// concatenated in the browser. <c>N</c> and the chip's own visibility stay the browser's: each <c>square</c>
    /// node's <c>Question</c> already carries <c>WaitingAfter(totalWaiting - confirmedUnanswered)</c> and
    /// flips between "⏳" and "✔️" as its own <c>.resolved</c> class toggles (see <c>FactoryMap.LoadStates</c>).
    /// </summary>
    public string WaitingHref { get; set; } = "";
}

/// <summary>
/// v2.43.0 (Selectable factory sections) — one archived section-file version. No delete note is
/// necessary: a delete writes an empty current version with a Git commit message naming the version
/// it deleted.
/// </summary>
public sealed class FactoryMemoryNoteDto
{
    /// <summary>The opaque factory id.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The shared note name, such as "AGENTS".</summary>
    public string Name { get; set; } = "";

    /// <summary>The stored optimistic-version number.</summary>
    public int Version { get; set; }

    /// <summary>The section text. Empty represents a deleted section too.</summary>
    public string? Text { get; set; }

    /// <summary>True when this version removes the section from active injection.</summary>
    public bool Deleted { get; set; }

    /// <summary>The operator's confirmation sentence written in a delete version; otherwise null.</summary>
    public string? DeletedNotice { get; set; }

    /// <summary>"human" or "station".</summary>
    public string AuthorKind { get; set; } = "";

    /// <summary>The creating author's id.</summary>
    public string? AuthorId { get; set; }

    /// <summary>UTC write instant.</summary>
    public System.DateTime WrittenAtUtc { get; set; }
}

/// <summary>
/// v2.43.0 — a factory's complete section set plus the policy the server enforced.
/// </summary>
public sealed class FactoryMemoryListResponse
{
    /// <summary>The factory that was read.</summary>
    public string Factory { get; set; } = "";

    /// <summary>Only currently active sections, ordered Default, AGENTS, GOALS, follow-ups, then case-insensitive name.</summary>
    public List<FactoryMemoryNoteDto> Notes { get; set; } = new();

    /// <summary>Summed UTF-8 text bytes across active sections.</summary>
    public long Bytes { get; set; }

    /// <summary>Server-wide per-section limit.</summary>
    public int MaxBytes { get; set; }

    /// <summary>Server-wide active-section limit.</summary>
    public int MaxNotes { get; set; }
}

/// <summary>
/// v2.43.0 — create or replace a named section as a station or a human caller. A station
/// CAN edit a section; the section's visible delete note is the standing warning.
/// </summary>
public sealed class SetFactoryMemoryNoteRequest
{
    /// <summary>The text after the "# " title.</summary>
    public string Text { get; set; } = "";

    /// <summary>0 creates the next active section only when absent; otherwise must name the current version.</summary>
    public int ExpectedVersion { get; set; }
}

/// <summary>
/// v2.43.0 — remove a section while leaving an attributable, restorable tombstone version under git.
/// </summary>
public sealed class DeleteFactoryMemoryNoteRequest
{
    /// <summary>The current active version. Deleting an already-deleted section is invalid.</summary>
    public int ExpectedVersion { get; set; }
}

/// <summary>
/// v2.43.0 — return a deleted section to active injection by copying an older version.
/// </summary>
public sealed class RestoreFactoryMemoryNoteRequest
{
    /// <summary>The older version whose text becomes the restored active text.</summary>
    public int Version { get; set; }

    /// <summary>Current deleted-tombstone version guard.</summary>
    public int ExpectedVersion { get; set; }
}

/// <summary>One edge of the factory map.</summary>
public sealed class FactoryMapEdgeDto { }

/// <summary>One node of the factory map.</summary>
public sealed class FactoryMapNodeDto { }

/// <summary>One tab of a factory's tab strip.</summary>
public sealed class FactoryTabDto { }

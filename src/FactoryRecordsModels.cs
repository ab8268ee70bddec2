using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>One station's named stack entry in the journal's <c>Show by:</c> menu (v2.44.0 D).</summary>
public sealed class FactoryRecordsJournalGroupDto
{
    /// <summary>The station id — the browser bundles the matching <c>FactoryRecordsJournalEntryDto</c>s under its <c>view</c>.</summary>
    public string? Station { get; set; }

    /// <summary>The stack entry's own label — "station &lt;id&gt;" in the source's neutral wording.</summary>
    public string Title { get; set; } = "";

    /// <summary>The disclosure's one-line summary exactly as drawn — "1 note, newest first". Always set.</summary>
    public string SummaryText { get; set; } = "";

    /// <summary>The stack entry's own "Back to everything" link label.</summary>
    public string OpenLabel { get; set; } = "";
}

/// <summary>
/// One attachment row — the <c>Attachments</c> tab's own singular card OR a journal entry's own
/// bullet line (v2.44.0 D). Same row wording in both places.
/// </summary>
public sealed class FactoryRecordsAttachmentRowDto
{
    /// <summary>Server Guid stamped as the row element's own <c>data-attachment-id</c> for the review buffer.</summary>
    public Guid Id { get; set; }

    /// <summary>The attachment's own name (<c>Path.GetFileName</c> of the stored file). Always set.</summary>
    public string Name { get; set; } = "";

    /// <summary>The attachment's own station, or "whole goal" when it has none — the <c>Attachments</c> tab's own first column.</summary>
    public string StationText { get; set; } = "";

    /// <summary>The attachment's MIME type.</summary>
    public string ContentType { get; set; } = "";

    /// <summary>The attachment's own size, exactly the wording the other tabs already use.</summary>
    public string SizeText { get; set; } = "";

    /// <summary>The attachment's own "Saved by" cell — the writer's already-computed display name.</summary>
    public string WhoText { get; set; } = "";

    /// <summary>The attachment's own "Saved at" cell.</summary>
    public string WhenText { get; set; } = "";

    /// <summary>The attachment's own full download link label — "Download &lt;name&gt; (type, size, saved date)".</summary>
    public string DownloadLabel { get; set; } = "";

    /// <summary>The attachment's own download link target — carries its own station when it has one, exactly the form the journal hands its links.</summary>
    public string DownloadHref { get; set; } = "";
}

/// <summary>
/// One tab's whole content panel header (v2.44.0 D): its own section-head <c>&lt;h2&gt;</c>,
/// <c>&lt;p class="empty"&gt;</c>, and summary line — stamped into
/// <c>FactoryRecordsTabViewDto.&lt;Tab&gt;</c> below, never recomputed in JS.
/// </summary>
public sealed class FactoryRecordsSectionDto
{
    /// <summary>The section's own heading text ("Journals (22 entries)", "Documents", "Attachments").</summary>
    public string Heading { get; set; } = "";

    /// <summary>The section's empty-state paragraph exactly as drawn — <c>null</c> = the container's <c>hidden</c>.</summary>
    public string? EmptyText { get; set; }

    /// <summary>The section's one-line summary, e.g. "N entries, newest first"; empty when the section has none.</summary>
    public string SummaryText { get; set; } = "";
}

/// <summary>
/// The goal page's whole <c>Records</c> tab (v2.44.0 D) — its heading and intro, then the Journals,
/// Documents and Attachments sections with their rows. Every wording, column header and empty-state
/// sentence is decided here so the browser only stamps strings it is handed.
/// </summary>
public sealed class FactoryRecordsTabViewDto
{
    /// <summary>The factory whose records these are.</summary>
    public string Factory { get; set; } = "";

    /// <summary>The tab's own heading.</summary>
    public string Heading { get; set; } = "";

    /// <summary>The tab's own intro sentence.</summary>
    public string IntroText { get; set; } = "";

    /// <summary>The page's own "Journals" section.</summary>
    public FactoryRecordsSectionDto Journals { get; set; } = new();

    /// <summary>"Show by:" menu contents — one menu item per station id the loaded journal has an entry on.</summary>
    public List<FactoryRecordsJournalGroupDto> JournalGroups { get; set; } = new();

    /// <summary>The goal page's own "Documents" section.</summary>
    public FactoryRecordsSectionDto Documents { get; set; } = new();

    /// <summary>The Documents section's own column headers.</summary>
    public List<string> DocumentColumns { get; set; } = new();

    /// <summary>The Documents section's own rows — one row per stored file.</summary>
    public List<FactoryRecordsDocumentRowDto> DocumentRows { get; set; } = new();

    /// <summary>The goal page's own "Attachments" section.</summary>
    public FactoryRecordsSectionDto Attachments { get; set; } = new();

    /// <summary>The Attachments tab's own column headers — always the fixed Name/station/type/Size/saved-by/Saved strings.</summary>
    public List<string> AttachmentColumns { get; set; } = new();

    /// <summary>The Attachments tab's own newest-first rows.</summary>
    public List<FactoryRecordsAttachmentRowDto> AttachmentRows { get; set; } = new();

    /// <summary>Exclusive cursor for the Attachments section's next-older page; null when this is the last page.</summary>
    public Guid? AttachmentsNextBefore { get; set; }

    /// <summary>Handed only on the page that has <see cref="AttachmentsNextBefore"/> — "More attachments from this container". <c>null</c> whenever this tab has only one page.</summary>
    public string? AttachmentsOlderLabel { get; set; }
}

/// <summary>
/// One page of a factory's attachments (v2.44.0 D) — its summary line, its newest-first rows, and
/// the links to older and newer pages.
/// </summary>
public sealed class FactoryRecordsAttachmentPageViewDto
{
    /// <summary>The page's one-line summary exactly as drawn.</summary>
    public string SummaryText { get; set; } = "";

    /// <summary>This page's newest-first rows.</summary>
    public List<FactoryRecordsAttachmentRowDto> Rows { get; set; } = new();

    /// <summary>Exclusive cursor for the next older page; null when this page reaches the oldest row.</summary>
    public Guid? NextBefore { get; set; }

    /// <summary>The "More attachments" link label; null when there is no older page.</summary>
    public string? OlderLabel { get; set; }

    /// <summary>The "Back to newest attachments" link label.</summary>
    public string NewestLabel { get; set; } = "";
}

/// <summary>
/// One journal entry's own read shape (v2.44.0 D) — the entry's own "who" and "when" already
/// joined (the bullet line never repeats them separately), its own text, and its own sorted rows.
/// </summary>
public sealed class FactoryRecordsJournalEntryDto
{
    /// <summary>Server Guid stamped as the bullet's own <c>data-goal-note-id</c>.</summary>
    public Guid Id { get; set; }

    /// <summary>The entry's own date exactly as stored (an empty string for a station entry that carries none).</summary>
    public string DateText { get; set; } = "";

    /// <summary>The bullet line already joined — "&lt;date(when present)&gt;, &lt;who&gt;" for a goal note, "&lt;who&gt;, &lt;when&gt;" for a station one.</summary>
    public string LineText { get; set; } = "";

    /// <summary>The entry's own note text exactly as stored — the journal reader's own pre-block.</summary>
    public string Text { get; set; } = "";

    /// <summary>The entry's own attachments, already sorted by the writer before the handoff — the widget reads this order as given.</summary>
    public List<FactoryRecordsAttachmentRowDto> Attachments { get; set; } = new();
}

/// <summary>
/// One page of a factory's journal (v2.44.0 D) — its heading, summary line, empty-state sentence,
/// newest-first entries, and the links to older and newer pages.
/// </summary>
public sealed class FactoryRecordsJournalViewDto
{
    /// <summary>The journal's own heading.</summary>
    public string Heading { get; set; } = "";

    /// <summary>The page's one-line summary exactly as drawn.</summary>
    public string SummaryText { get; set; } = "";

    /// <summary>The empty-state sentence; null when there are entries.</summary>
    public string? EmptyText { get; set; }

    /// <summary>This page's newest-first entries.</summary>
    public List<FactoryRecordsJournalEntryDto> Entries { get; set; } = new();

    /// <summary>Exclusive cursor for the next older page; null when this page reaches the oldest entry.</summary>
    public Guid? NextBefore { get; set; }

    /// <summary>The "More notes" link label; null when there is no older page.</summary>
    public string? OlderLabel { get; set; }

    /// <summary>The "Back to newest notes" link label; null on the newest page.</summary>
    public string? NewestLabel { get; set; }

    /// <summary>The close X's own accessible name.</summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// The glass's own "magnifier" popup (v2.44.0 D) — a document's own full row set (every kept
/// version of one <c>Name</c>) opened from its own row's footer action.
/// </summary>
public sealed class FactoryRecordsDocumentHistoryViewDto
{
    /// <summary>The document's own name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The section head's own wording — "History of &lt;name&gt;".</summary>
    public string Heading { get; set; } = "";

    /// <summary>The page's one-line summary exactly as the JS join draws it — "N versions, newest first" or "One version only, newest first".</summary>
    public string SummaryText { get; set; } = "";

    /// <summary>The history table's own fixed column headers.</summary>
    public List<string> Columns { get; set; } = new();

    /// <summary>This document's own versions, newest first (<c>version</c> descending within this one name).</summary>
    public List<FactoryRecordsDocumentVersionRowDto> Rows { get; set; } = new();

    /// <summary>Exclusive cursor for this popup's next older page; null means no older pages exist.</summary>
    public int? NextBefore { get; set; }

    /// <summary>Handed only on a page that has <see cref="NextBefore"/> — "More versions of &lt;name&gt;". <c>null</c> whenever <see cref="NextBefore"/> is <c>null</c>.</summary>
    public string? OlderLabel { get; set; }

    /// <summary>Handed only when a newer page displaced this one — "Back to newer versions". <c>null</c> on the newest page.</summary>
    public string? NewestLabel { get; set; }

    /// <summary>"Close versions of &lt;name&gt;" — the glass's own close X's own accessible name, owned here rather than recomputed in JS.</summary>
    public string CloseLabel { get; set; } = "";
}

/// <summary>
/// One version row inside a <see cref="FactoryRecordsDocumentHistoryViewDto"/> — every cell
/// already flattened by the server.
/// </summary>
public sealed class FactoryRecordsDocumentVersionRowDto
{
    /// <summary>Version number.</summary>
    public int Version { get; set; }

    /// <summary>Version cell — "7", or "7 (what the boss ordered)" for one saved by a boss.</summary>
    public string Title { get; set; } = "";

    /// <summary>State cell — this version's own state wording.</summary>
    public string StateWord { get; set; } = "";

    /// <summary>State cell's own tone — "grey"/"green"/"red", the page's own palette.</summary>
    public string StateTone { get; set; } = "grey";

    /// <summary>Saved-by cell.</summary>
    public string WhoText { get; set; } = "";

    /// <summary>Saved-at cell.</summary>
    public string WhenText { get; set; } = "";

    /// <summary>Size cell.</summary>
    public string SizeText { get; set; } = "";

    /// <summary>Row action's own full label — "Read &lt;name&gt; version &lt;n&gt; (&lt;state&gt;, &lt;date&gt;)".</summary>
    public string OpenLabel { get; set; } = "";
}

/// <summary>One stored file's row in the Documents section.</summary>
public sealed class FactoryRecordsDocumentRowDto { }

using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// v2.44.0 — the whole-slate pass: every finding across every registered factory plus the number of
/// factories the sweep checked, and exactly one of <see cref="PassText"/> / the panel's failing-heading
/// wording (the clean sentence IS <see cref="PassText"/>; the failing heading is "Fix required: N
/// reference(s) need the factory prefix" - singular when N is 1).
/// </summary>
public sealed class FactoryNameCheckDto
{
    /// <summary>Every finding, factory by factory (in registry order), then file by file, then line by line.</summary>
    public List<FactoryNameFindingDto> Findings { get; set; } = new();

    /// <summary>The count — exactly <c>Findings.Count</c>. Singular "reference" on the page when this is 1.</summary>
    public int Count { get; set; }

    /// <summary>How many factories the sweep checked.</summary>
    public int FactoriesChecked { get; set; }

    /// <summary>The fixed rule paragraph's wording.</summary>
    public string RuleText { get; set; } = "";

    /// <summary>The clean sentence, or null when <see cref="Findings"/> is non-empty — the server decides, the browser only joins from the server-stamped sentence it is handed.</summary>
    public string? PassText { get; set; }

    /// <summary>
    /// The failing panel's own heading (v2.44.0 Map &amp; audit hardening L2) — "Fix required: N reference(s)
    /// need the factory prefix" / "Fix required: 1 reference needs the factory prefix" — with N joined from
    /// the server-owned <see cref="Count"/>. Empty on a clean run (which draws <see cref="PassText"/> instead);
    /// the browser only stamps this string and never computes a count or chooses the workword itself.
    /// </summary>
    public string HeadingText { get; set; } = "";
}

/// <summary>
/// One authored goal or current station journal entry. Outward facts are already formatted: never
/// rebuild the six-decimal UTC ordering date or the compact station-local readable date in JS.
/// </summary>
public sealed class FactoryJournalEntryDto
{
    /// <summary>
    /// The entry's stable identity; attachment rows and bullets key on this rather than on the date
    /// label.
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// The owning factory id, matching the list response's Factory.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>Sortable "yyyy-MM-ddTHH:mm:ss.ffffffUTC" label.</summary>
    public string Date { get; set; } = "";
    /// <summary>null for goal Journal; otherwise the owning station.</summary>
    public string? Station { get; set; }
    /// <summary>
    /// The stored note text; may be null when the entry carries only attachments.
    /// </summary>
    public string? Text { get; set; }
    /// <summary>
    /// The UTF-8 byte size of Text as the server counted it against its text cap, so the browser
    /// need not recount.
    /// </summary>
    public int TextBytes { get; set; }
    /// <summary>
    /// Ids of attachments this entry points at; empty, not null, when it has none.
    /// </summary>
    public List<Guid> AttachmentIds { get; set; } = new();
    /// <summary>"human" or "station".</summary>
    public string AuthorKind { get; set; } = "";
    /// <summary>
    /// The writer's id for AuthorKind; null when no id was recorded.
    /// </summary>
    public string? AuthorId { get; set; }
    /// <summary>
    /// The UTC write instant, distinct from Date, which is the display and ordering label.
    /// </summary>
    public DateTime WrittenAtUtc { get; set; }
    /// <summary>
    /// Where the entry came from when it was not written directly, or null.
    /// </summary>
    public string? Source { get; set; }
}

/// <summary>
/// One newest-first journal page. Open pages always contain at least the newest entry and omit
/// older ones if needed to stay within the server's text cap.
/// </summary>
public sealed class FactoryJournalListResponse
{
    /// <summary>
    /// The factory whose journal this page reads.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// The count of all entries, not just this page; can exceed Entries.Count when older entries
    /// were left off for the text cap.
    /// </summary>
    public int Total { get; set; }
    /// <summary>
    /// Newest first; on an open page never empty, since the newest entry is always kept.
    /// </summary>
    public List<FactoryJournalEntryDto> Entries { get; set; } = new();
}

/// <summary>
/// Appends one journal entry, either to the goal journal or to a station's journal.
/// </summary>
public sealed class AddFactoryJournalEntryRequest
{
    /// <summary>Omitted → a goal entry.</summary>
    public string? Station { get; set; }
    /// <summary>
    /// Set only by history imports so a repeated import can be matched to the entry it already
    /// wrote.
    /// </summary>
    public string? ImportKey { get; set; }
    /// <summary>Display date. Omit for an append-only history-import entry.</summary>
    public string? Date { get; set; }
    /// <summary>
    /// The note text; the server counts its bytes against the text cap.
    /// </summary>
    public string? Text { get; set; }
    /// <summary>
    /// Ids of attachments already stored for this factory; null and empty both mean none.
    /// </summary>
    public List<Guid>? AttachmentIds { get; set; }
}

/// <summary>
/// A named factory document's current immutable version. Station-owned goal state.json files
/// use this wire shape too, with the name fixed by the endpoint.
/// </summary>
public sealed class FactoryDocumentDto
{
    /// <summary>
    /// The immutable version number; a later write makes a new version rather than changing this
    /// one.
    /// </summary>
    public int Version { get; set; }
    /// <summary>
    /// The owning factory id.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// The document name; for a station state.json the endpoint fixes it, so callers do not choose
    /// it.
    /// </summary>
    public string Name { get; set; } = "";
    /// <summary>
    /// The version's text; may be null.
    /// </summary>
    public string? Text { get; set; }
    /// <summary>
    /// The UTF-8 byte size of Text, compared against MaxDocumentBytes on the list.
    /// </summary>
    public int TextBytes { get; set; }
    /// <summary>"human" or "station".</summary>
    public string AuthorKind { get; set; } = "";
    /// <summary>
    /// The writer's id; null when none was recorded.
    /// </summary>
    public string? AuthorId { get; set; }
    /// <summary>
    /// The UTC instant this version was written.
    /// </summary>
    public DateTime WrittenAtUtc { get; set; }
}

/// <summary>
/// Each document's current version for one factory, plus the per-document size limit.
/// </summary>
public sealed class FactoryDocumentListResponse
{
    /// <summary>
    /// The factory that was read.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// Only the current version of each name; older versions come from the history response.
    /// </summary>
    public List<FactoryDocumentDto> Documents { get; set; } = new();
    /// <summary>
    /// The server's per-document text limit in bytes.
    /// </summary>
    public int MaxDocumentBytes { get; set; }
}

/// <summary>
/// One page of a single document's versions.
/// </summary>
public sealed class FactoryDocumentHistoryResponse
{
    /// <summary>
    /// The factory that was read.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// The document whose versions these are.
    /// </summary>
    public string Name { get; set; } = "";
    /// <summary>
    /// How many versions exist in all, across every page.
    /// </summary>
    public int Total { get; set; }
    /// <summary>
    /// This page's versions, newest first.
    /// </summary>
    public List<FactoryDocumentDto> Versions { get; set; } = new();
    /// <summary>Exclusive cursor for the next older page; null when this page has no more behind it.</summary>
    public int? NextBefore { get; set; }
}

/// <summary>
/// Creates or replaces a named document with a version guard.
/// </summary>
public sealed class WriteFactoryDocumentRequest
{
    /// <summary>
    /// The document name; ignored for state.json writes, where the endpoint fixes the name.
    /// </summary>
    public string? Name { get; set; }
    /// <summary>
    /// The new version's text, checked against the per-document byte limit.
    /// </summary>
    public string? Text { get; set; }
    /// <summary>
    /// The version the caller last read; a write against a different current version is refused
    /// rather than silently overwriting.
    /// </summary>
    public int? ExpectedVersion { get; set; }
    /// <summary>"OLD-GOALS/" prefixed to the normal goals/&lt;Name&gt; target. Ignored by state.json writes.</summary>
    public string? ImportKey { get; set; }
}

/// <summary>
/// Current bytes follow in this same JSON response, base64 encoded. Removed attachments keep this
/// metadata but omit bytes and carry the UTC instant the file left bounded current.
/// </summary>
public sealed class FactoryAttachmentDto
{
    /// <summary>
    /// The attachment's id, the key journal entries hold in AttachmentIds.
    /// </summary>
    public Guid Id { get; set; }
    /// <summary>
    /// The owning factory id.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// The stored file name.
    /// </summary>
    public string Name { get; set; } = "";
    /// <summary>
    /// The MIME type given at upload.
    /// </summary>
    public string ContentType { get; set; } = "";
    /// <summary>
    /// The station the attachment belongs to, or null for the whole goal.
    /// </summary>
    public string? Station { get; set; }
    /// <summary>
    /// The size in bytes of the unencoded content, not of its base64 text.
    /// </summary>
    public long Bytes { get; set; }
    /// <summary>Lower-case hex SHA-256 of the complete, unencoded bytes — the immutable identity.</summary>
    public string Sha256 { get; set; } = "";
    /// <summary>
    /// "human" or "station".
    /// </summary>
    public string AuthorKind { get; set; } = "";
    /// <summary>
    /// The writer's id; null when none was recorded.
    /// </summary>
    public string? AuthorId { get; set; }
    /// <summary>
    /// The UTC instant the attachment was saved.
    /// </summary>
    public DateTime WrittenAtUtc { get; set; }
    /// <summary>
    /// The content as base64; null once RemovedAtUtc is set.
    /// </summary>
    public string? ContentBase64 { get; set; }
    /// <summary>
    /// Null while current; when set, ContentBase64 is absent but the metadata remains.
    /// </summary>
    public DateTime? RemovedAtUtc { get; set; }
}

/// <summary>
/// One factory's attachments with the size totals and both limits.
/// </summary>
public sealed class FactoryAttachmentListResponse
{
    /// <summary>
    /// The factory that was read.
    /// </summary>
    public string Factory { get; set; } = "";
    /// <summary>
    /// The attachments on this response.
    /// </summary>
    public List<FactoryAttachmentDto> Attachments { get; set; } = new();
    /// <summary>
    /// The count of all attachments, which may exceed this list.
    /// </summary>
    public int Total { get; set; }
    /// <summary>
    /// Summed bytes currently held for the factory, measured against MaxFactoryBytes.
    /// </summary>
    public long FactoryBytes { get; set; }
    /// <summary>
    /// The per-attachment size limit in bytes.
    /// </summary>
    public int MaxAttachmentBytes { get; set; }
    /// <summary>
    /// The whole-factory size limit; long because it may exceed int range.
    /// </summary>
    public long MaxFactoryBytes { get; set; }
}

/// <summary>
/// Uploads one attachment for the whole goal or for one station.
/// </summary>
public sealed class AddFactoryAttachmentRequest
{
    /// <summary>
    /// The owning station; null attaches it to the whole goal.
    /// </summary>
    public string? Station { get; set; }
    /// <summary>
    /// The file name to store.
    /// </summary>
    public string? Name { get; set; }
    /// <summary>
    /// The MIME type to record.
    /// </summary>
    public string? ContentType { get; set; }
    /// <summary>Standard Base64 of the original bytes (not double-encoded JSON).</summary>
    public string? ContentBase64 { get; set; }
    /// <summary>
    /// Set by history imports so a repeated import matches its earlier upload.
    /// </summary>
    public string? ImportKey { get; set; }
}

/// <summary>
/// MCP only: the exact outcome plus the one matching object returned. "retryGap" marks a
/// deterministic minute collision after the command has been fully accepted so the station may
/// repeat its exact create; it is never a maintained memory.
/// </summary>
public sealed class FactoryRecordWriteResponse
{
    /// <summary>created, already-saved, or retryGap.</summary>
    public string Outcome { get; set; } = "";
    /// <summary>
    /// Set only when the write was a journal entry; the other two stay null.
    /// </summary>
    public FactoryJournalEntryDto? Entry { get; set; }
    /// <summary>
    /// Set only when the write was a document.
    /// </summary>
    public FactoryDocumentDto? Document { get; set; }
    /// <summary>
    /// Set only when the write was an attachment.
    /// </summary>
    public FactoryAttachmentDto? Attachment { get; set; }
}

/// <summary>One finding of the factory name check.</summary>
public sealed class FactoryNameFindingDto
{
    public string? StationId { get; set; }
}

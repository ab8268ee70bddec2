using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Explicit reset signal for the bounded public card live lane. Carries the rebuild
/// instruction — re-fetch the durable current-projection endpoint and swap your
/// cached copy atomically — instead of failing silently (LESSONS:
/// "Explicit paginated replay", F5: the holder names the rule once; the phone
/// renderer consumes it verbatim).
/// </summary>
public sealed class ApiModeLiveResetDto
{
    /// <summary>
    /// Code is the stable key a client branches on. Message is human wording for display only.
    /// </summary>
    public string Code { get; set; } = "";

    public string Message { get; set; } = "";

    /// <summary>
    /// Names where to re-fetch from. The cached copy is replaced wholesale from that rebuild, never
    /// patched with partial live pages.
    /// </summary>
    public List<string> RebuildFrom { get; set; } = new();
}

public sealed class ApiModeLivePageDto
{
    public string SessionId { get; set; } = "";

    /// <summary>
    /// Present (with an empty <see cref="Items"/> page) when the cursor lagged the
    /// retained bounded window — the client must rebuild from
    /// GetApiModeSessionCurrent, never treat the page as an authoritative timeline.
    /// </summary>
    public ApiModeLiveResetDto? Reset { get; set; }

    /// <summary>
    /// Empty whenever Reset is present, so a client must check Reset before treating an empty page
    /// as caught up.
    /// </summary>
    public List<ApiModeLiveItem> Items { get; set; } = new();

    /// <summary>
    /// Opaque "&lt;sequence&gt;:&lt;itemId&gt;" cursor — pass back as since to resume. Present
    /// unless <see cref="Reset"/> fired (there is nothing to resume onto then).
    /// </summary>
    public string? Next { get; set; }
}

/// <summary>
/// One prompt's per-prompt receipt — THE answering surface of the prompt transport
/// (development-status.md §16 T5, §17.3; LESSONS "Prompts are eventful"): a prompt's
/// disposition — queued | delivered | declined | system — persists, carrying the
/// reason when there is one; the page renders these words. Kind and tone are
/// derived from <see cref="State"/> + <see cref="Disposition"/> by the one holder
/// fold (<c>ApiModeSession.ClassifyReceipt</c>) and shipped alongside so clients
/// paint the row without reimplementing it (F5).
///
/// Loss-proof pickup (card-prompt-queue.md): a held prompt stays <c>queued</c> with
/// its holder-computed <see cref="QueuePosition"/> until the runtime-action contract
/// *accepts* the delivery, then is marked <c>delivered</c> — so the viewer never
/// sees "delivered" while the text is still only in the holder's queue, and a
/// "delivered" prompt is one the agent evidenced pulling.
/// </summary>
public sealed class ApiModeReceiptDto
{
    public string PromptId { get; set; } = "";

    /// <summary>
    /// Nullable: a receipt can answer for a prompt without carrying the prompt's text.
    /// </summary>
    public string? PromptText { get; set; }

    /// <summary>
    /// Stable words key — queued | delivered | declined | system. Renderers match
    /// <see cref="Disposition"/>; this is read for the default sentence only.
    /// </summary>
    public ApiModeReceiptState State { get; set; }

    /// <summary>Stable per-prompt key, set exactly when the prompt was HELD — superseded | abandoned.</summary>
    public string? QueueReason { get; set; }

    /// <summary>Stable theme key for the prompt's answering surface: delivered | queued | held | declined | superseded | abandoned | system.</summary>
    public string? Disposition { get; set; }

    /// <summary>Stable outcome-lane key when the pickup contract was acknowledged.</summary>
    public string? Acknowledgement { get; set; }

    /// <summary>Stable outcome-lane key when the pickup contract refused the visible text.</summary>
    public string? RefusalReason { get; set; }

    /// <summary>Holder-owned answerer attribution: not_recorded | user | agent.</summary>
    public string? RefusedBy { get; set; }

    /// <summary>Stable turn identifier when this prompt became an agent loop.</summary>
    public string? TurnId { get; set; }

    /// <summary>Stable turn-outcome key: completed | failed | interrupted | withdrawn | retry.</summary>
    public string? TurnOutcome { get; set; }

    /// <summary>Holder-closed turn-outcome reason key.</summary>
    public string? TurnOutcomeReason { get; set; }

    /// <summary>
    /// Each stage timestamp here and below stays null until that stage happens, so a null means not
    /// yet, not unknown time.
    /// </summary>
    public DateTime? QueuedAtUtc { get; set; }

    /// <summary>When the runtime-action contract ACCEPTED the delivery — unset while still held.</summary>
    public DateTime? DeliveredAtUtc { get; set; }

    public DateTime? RefusedAtUtc { get; set; }

    public DateTime? TurnEndedAtUtc { get; set; }

    /// <summary>
    /// The only non-nullable timestamp, so it always carries a value even when every stage
    /// timestamp above is still null.
    /// </summary>
    public DateTime UpdatedAtUtc { get; set; }

    /// <summary>
    /// 1-based FIFO position while still held (this build folds it on the page);
    /// null once delivered/declined. Holder-computed for per-id card reads —
    /// page-armed delivery stamps never mirror to NATS (onboarding-prompt.md
    /// OQ2: re-read the endpoint for "am I picked up yet"), so per-prompt
    /// answers have no pushed surface on this build; the uniform holder-fold
    /// position keeps every transport surface the view of the same numbers as
    /// the card context's prompt lifecycle summary (OQ3).
    /// </summary>
    public int? QueuePosition { get; set; }

    /// <summary>
    /// Words and Tone come from the holder's ClassifyReceipt fold over State and Disposition.
    /// Clients paint them as shipped instead of recomputing them.
    /// </summary>
    public string Words { get; set; } = "";

    public string Tone { get; set; } = "";
}

/// <summary>
/// Card-indexed per-prompt receipts (development-status.md §16 T5, §17.3): the
/// audited answering surface for a session's prompts, oldest first, as persisted
/// (F5) by the holder's ApiModeSession.ReceiptsSnapshot fold.
/// </summary>
public sealed class SessionReceiptsDto
{
    /// <summary>The session id these receipts answer for.</summary>
    public string SessionId { get; set; } = "";

    /// <summary>
    /// Oldest first, as persisted by the holder's ReceiptsSnapshot fold.
    /// </summary>
    public List<ApiModeReceiptDto> Receipts { get; set; } = new();

    /// <summary>
    /// Count is a separate field, not computed from Receipts, so whoever fills this DTO sets both.
    /// </summary>
    public int Count { get; set; }
}

/// <summary>One item of an API-mode live page.</summary>
public sealed class ApiModeLiveItem { }

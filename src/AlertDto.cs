using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>The unified alert list: folded sources + log rows, newest first.</summary>
public sealed class AlertListResponse
{
    /// <summary>How many rows await an answer (restart requests + pending transfers) — the bell badge count.</summary>
    public int NeedsAnswerCount { get; set; }

    /// <summary>
    /// Newest first. NeedsAnswerCount is a separate tally of rows awaiting an answer, not
    /// Alerts.Count.
    /// </summary>
    public List<AlertDto> Alerts { get; set; } = new();
}

/// <summary>
/// A null Ids list and an empty one both mean mark-all. Only a non-empty list limits marking to
/// specific rows.
/// </summary>
public sealed class AlertSeenRequest
{
    /// <summary>The ids to mark seen; null/empty means mark-all (the bell's "OK, clear them").</summary>
    public List<string>? Ids { get; set; }
}

public sealed class AlertSeenResponse
{
    /// <summary>How many rows were newly marked — an already-seen row does not count.</summary>
    public int Marked { get; set; }
}

public sealed class AlertClearResponse
{
    /// <summary>How many rows were REMOVED — a no-op run clears zero and writes nothing.</summary>
    public int Cleared { get; set; }
}

/// <summary>One row of the unified alert list.</summary>
public sealed class AlertDto { }

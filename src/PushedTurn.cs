using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>A transcript record a runner parsed and pushed itself, rather than left behind in its jsonl.</summary>
public sealed class PushedTurn
{
    /// <summary>
    /// Position in the runner's transcript; a batch's StartOrdinal and TotalCount are measured on
    /// this same scale.
    /// </summary>
    public int Ordinal { get; set; }
    public DateTimeOffset? Timestamp { get; set; }
    public string? ContextId { get; set; }

    /// <summary>"user" or "assistant"</summary>
    public string Role { get; set; } = "";
    public bool IsMeta { get; set; }
    public bool IsSidechain { get; set; }

    public List<HistoryPartDto> Parts { get; set; } = new();
}

/// <summary>One part of a pushed transcript record.</summary>
public sealed class HistoryPartDto { }

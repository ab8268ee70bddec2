using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Result of a batch ingest of activity events. <c>written</c> is the count of events
/// persisted to the log; <c>duplicates</c> is the count of source paths that were
/// already present in the log (backfill idempotency). The plugin treats both as "ok".
/// </summary>
public sealed record ActivityEventIngestResponse
{
    /// <summary>
    /// The lowercase wire keys are pinned by the attribute, so renaming a C# property leaves the
    /// JSON key unchanged.
    /// </summary>
    [JsonPropertyName("written")]
    public required int Written { get; init; }

    [JsonPropertyName("duplicates")]
    public required int Duplicates { get; init; }
}

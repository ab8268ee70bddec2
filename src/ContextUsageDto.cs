using System;
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Wire shape of one card's context-window occupancy (card context management,
/// Slice D/E), the public card API's progress bar (card-api.md A5) sources.
/// </summary>
public sealed class ContextUsageDto
{
    /// <summary>Input-side tokens (input + cache read + cache creation) a turn sent, verbatim provider counts.</summary>
    public long UsedTokens { get; set; }

    /// <summary>
    /// The context window for the serving model — a HONEST number, null for an
    /// unknown model (no card fake, Slice E OQ1).
    /// </summary>
    public long? WindowTokens { get; set; }

    /// <summary>
    /// UsedTokens / WindowTokens × 100 when the window is known: uncapped, display-capped
    /// (LESSONS "Process boundaries own their semantics"). Null for an unknown model.
    /// </summary>
    public double? PercentUsed { get; set; }

    /// <summary>When the measurement was taken — the live read time, or a usage fact's timestamp.</summary>
    public DateTime? AsOfUtc { get; set; }

    /// <summary>
    /// Where the number came from — the replacement contract Slice D places on the
    /// provisional parenthetical the board copy wears (OQ10): "claude-code:native"
    /// or "telemetry:usage-fact".
    /// </summary>
    public string? WindowSource { get; set; }
}

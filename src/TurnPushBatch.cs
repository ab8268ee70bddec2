using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// A runner's transcript, shipped as one batch.
/// </summary>
public sealed class TurnPushBatch
{
    /// <summary>
    /// Together with Generation, this names the transcript that a TurnWatermark count refers to.
    /// </summary>
    public string SessionId { get; set; } = "";

    /// <summary>The transcript generation (a new session, or context cleared -> compacted).</summary>
    public string Generation { get; set; } = "";

    public string Agent { get; set; } = "";

    /// <summary>The team that generated the transcript, or null when the host home generated it.</summary>
    public string? Team { get; set; }

    /// <summary>
    /// The generation start in UTC. Rides beside the path, because the host and the runner can
    /// sit in different WSL distros whose mtimes differ.
    /// </summary>
    /// <remarks>
    /// Each side treats the value as UTC regardless of its <see cref="DateTime.Kind"/>: a value
    /// that arrives tagged <see cref="DateTimeKind.Utc"/> must not get a second
    /// <c>.ToUniversalTime()</c> applied on top of it.
    /// </remarks>
    public DateTime GenerationStartedUtc { get; set; }

    /// <summary>Records before this ordinal are not included.</summary>
    public int StartOrdinal { get; set; }

    /// <summary>The whole transcript's record count, so the gateway can mark a leading gap.</summary>
    public int TotalCount { get; set; }

    /// <summary>
    /// Defaults to true, so a sender that never sets it is read as supported.
    /// </summary>
    public bool IsSupported { get; set; } = true;

    /// <summary>
    /// True when the live view paints these turns as a single Raw Text block instead of a record-kind timeline.
    /// </summary>
    public bool IsRawText { get; set; }

    /// <summary>
    /// How the context-reopen view renders this transcript's scrollback. Null is "no note". Carried in the push so the single place
    /// that admits a reopen reads it BEFORE painting, instead of racing a separate control message that can arrive after it.
    /// </summary>
    public string? HistoryState { get; set; }

    /// <summary>
    /// Holds records from StartOrdinal on. Example: StartOrdinal 40 with TotalCount 100 leaves the
    /// 40 earlier records out, which is the leading gap the gateway marks.
    /// </summary>
    public List<PushedTurn> Turns { get; set; } = new();
}

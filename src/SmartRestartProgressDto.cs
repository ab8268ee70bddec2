using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// Where a running smart restart is, as split out for whatever draws it, so no screen has to
/// parse a rendered line back apart.
/// </summary>
public sealed class SmartRestartProgressDto
{
    /// <summary>
    /// One word a screen switches its own work on, never parsed from the prose.
    /// </summary>
    public string Phase { get; set; } = "";

    /// <summary>
    /// The named thing, deliberately without the numbers: the numbers belong to
    /// <see cref="CountLabel"/>, and a label that carries them too draws them twice the moment
    /// a screen shows both.
    /// </summary>
    public string PhaseLabel { get; set; } = "";

    /// <summary>
    /// Interrupted so far against the number scoped at the start.
    /// </summary>
    public string CountLabel { get; set; } = "";

    /// <summary>The elapsed time, already rendered.</summary>
    public string Detail { get; set; } = "";

    /// <summary>
    /// Running is separate from Started; a screen should not infer one from the other.
    /// </summary>
    public bool Running { get; set; }

    /// <summary>
    /// Whether the gateway has begun the start order at all.
    /// </summary>
    public bool Started { get; set; }

    /// <summary>
    /// The number scoped at the start, which is the denominator CountLabel is rendered against.
    /// Gone counts within it.
    /// </summary>
    public int Total { get; set; }

    /// <summary>
    /// How many of those ended outright rather than interrupted and coming back.
    /// </summary>
    public int Gone { get; set; }

    /// <summary>
    /// Distinct from InterruptAtUtc, which stays at its default until interrupting begins.
    /// </summary>
    public DateTime StartedUtc { get; set; }

    /// <summary>A default DateTime until the gateway begins interrupting, UTC kind.</summary>
    public DateTime InterruptAtUtc { get; set; }

    public DateTime LimitUtc { get; set; }

    public string? WorkspaceId { get; set; }
    public string? Note { get; set; }

    /// <summary>
    /// What the restart came to, rather than a second phrasing of the same fact.
    /// </summary>
    public string? Outcome { get; set; }

    /// <summary>
    /// Starts empty rather than null, so a screen can iterate it without a null check.
    /// </summary>
    public List<SmartRestartSessionDto> Sessions { get; set; } = new();
}

/// <summary>One session of a restart in progress.</summary>
public sealed class SmartRestartSessionDto { }

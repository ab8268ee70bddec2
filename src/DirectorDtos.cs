using System;

namespace CcDirector.Gateway.Contracts;

public sealed class RepoDeleteRequest
{
    public string? Path { get; set; }
}

/// <summary>Whether a tracked repo was removed.</summary>
public sealed class RepoDeleteResponse
{
    public bool Removed { get; set; }
}

/// <summary>A spent interrupted-session record's runner-scoped delete (section 12: <c>POST /api/interrupted/dismiss</c>).</summary>
public sealed class InterruptedDismissRequest
{
    /// <summary>
    /// DeadPid and DeadDirectorId together name the record. The director id scopes the pid to one
    /// runner, since pids are not unique across runners.
    /// </summary>
    public int DeadPid { get; set; }
    public string DeadDirectorId { get; set; } = "";
}

/// <summary>Whether the record was dismissed.</summary>
public sealed class InterruptedDismissResponse
{
    public bool Dismissed { get; set; }
}

/// <summary>Forget one terminal session outright.</summary>
public sealed class InterruptedRemoveRequest
{
    /// <summary>
    /// The same pair as a dismiss, plus SessionId to pick one session out of that record.
    /// </summary>
    public int DeadPid { get; set; }
    public string DeadDirectorId { get; set; } = "";
    public string SessionId { get; set; } = "";
}

/// <summary>Whether a stopped record was actually forgotten, so a failed removal is never reported as an unconditional success.</summary>
public sealed class InterruptedRemoveResponse
{
    public bool Removed { get; set; }
}

/// <summary>How many sessions were just given a number (0 when none needed one).</summary>
public sealed class BackfillNumbersResponse
{
    public int Assigned { get; set; }
}

/// <summary>Whether the repo was added, vs. already tracked (nothing changed).</summary>
public sealed class RepoAddResponse
{
    public bool Added { get; set; }
    public RepositoryDto? Repo { get; set; }
}

/// <summary>The result of a delete: <c>Removed</c> false means nothing was there to remove.</summary>
public sealed class HandoverDeleteResponse
{
    public bool Removed { get; set; }
}

/// <summary>
/// Pushes one session's gateway-classified attention onto its runner's heartbeat, overriding the runner's own first-match
/// scan. NeedsYouSince is nullable on purpose: no sentinel-date convention.
/// </summary>
public sealed class SetDisplayStateRequest
{
    /// <summary>
    /// null! marks these three as values the sender must supply; nothing here gives them a default.
    /// </summary>
    public string EffectiveColor { get; set; } = null!;
    public string StateLabel { get; set; } = null!;
    public string TriageBucket { get; set; } = null!;
    public DateTime? NeedsYouSince { get; set; }
    /// <summary>
    /// Null means no snooze, following the same no-sentinel rule as NeedsYouSince.
    /// </summary>
    public DateTime? SnoozeUntil { get; set; }

    /// <summary>
    /// Sent as its own flag rather than left for the runner to work out from SnoozeUntil and its
    /// own clock.
    /// </summary>
    public bool SnoozeExpired { get; set; }

    /// <summary>Gateway's own, never the runner's (SessionState.gatewayHoldState's contract).</summary>
    public string? HoldState { get; set; }

    public string? InboxLine { get; set; }

    /// <summary>Nullable, not a defaulted instance: the "no value" case here is null itself, and turning that into some other value would be a separate decision, not a silent normalization.</summary>
    public ApiModeSessionDisplay? ApiMode { get; set; }
    public MissionButtonDisplay? MissionButton { get; set; }
}

/// <summary>A fleet-wide distillation of the Fleet Manager's lessons. Empty Lessons means cleared.</summary>
public sealed class SetFleetManagerLessonsRequest
{
    public string? Lessons { get; set; }
}

/// <summary>The role this session's runner resolved, and whether it has a live supervisor.</summary>
public sealed class SetResolvedRoleRequest
{
    public bool HasLiveSupervisor { get; set; }
    /// <summary>
    /// Role defaults to empty. HasLiveSupervisor is reported beside it, not implied by it.
    /// </summary>
    public string Role { get; set; } = "";
}

/// <summary>How a session's mission button shows.</summary>
public sealed class MissionButtonDisplay { }

/// <summary>One repository.</summary>
public sealed class RepositoryDto { }

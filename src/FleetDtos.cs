using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>Result of one script run in a fan-out: Console streams this straight back; the web
/// frontend gets it as the JSON body, whole, after it finishes.</summary>
public sealed class FanoutResponse
{
    /// <summary>
    /// Set once for the whole fan-out, so a Console stream and the web body report the same span.
    /// </summary>
    public DateTime StartedAt { get; set; }
    public DateTime FinishedAt { get; set; }
    public List<FanoutResult> Results { get; set; } = new();
    /// <summary>
    /// When true, DeniedReason carries the words. Denied defaults to false, so a payload that omits
    /// it reads as allowed.
    /// </summary>
    public bool Denied { get; set; }
    public string? DeniedReason { get; set; }
    public string? Warning { get; set; }
}

/// <summary>The fleet board's totals chips — the words beside them are page prose.</summary>
public sealed class FleetCountsDto
{
    public int Directors { get; set; }
    public int Sessions { get; set; }
}

/// <summary>Headline capacity of one machine on the fleet page — recent load compared with its
/// drives, as gateway-worded labels the page shows verbatim (the viewer only picks the colour
/// via <see cref="ProcessorTone"/> / <see cref="MemoryTone"/> / <see cref="StatusTone"/>).</summary>
public sealed class FleetMachineCapacityDto
{
    /// <summary>The deployment words that are just a gap marker — a gap has no figure to
    /// report, so that is what the page shows rather than inventing one.</summary>
    public const string Dash = "—";

    /// <summary>False when the window is outside every reading (down / no readings) — nothing
    /// recent to judge; <see cref="Why"/> then names the gap.</summary>
    public bool Reporting { get; set; }
    /// <summary>Average sampled load over the recent window with the peak, deployment words,
    /// e.g. "average 7 %, peak 97 %"; <see cref="Dash"/> when unreported.</summary>
    public string ProcessorLabel { get; set; } = Dash;
    public string? ProcessorDetail { get; set; }
    public string ProcessorTone { get; set; } = "idle";
    /// <summary>Peak memory load as "peak NN %", same tone rules as <see cref="ProcessorLabel"/>.</summary>
    public string MemoryLabel { get; set; } = Dash;
    public string? MemoryDetail { get; set; }
    public string MemoryTone { get; set; } = "idle";
    /// <summary>Quietest drive in the recent window — the one that decides whether the largest
    /// job fits; <see cref="Dash"/> when unreported.</summary>
    public string SpareLabel { get; set; } = Dash;
    /// <summary>
    /// Null when unreported, alongside SpareLabel showing Dash. A long holds drive sizes past int
    /// range.
    /// </summary>
    public long? SpareBytes { get; set; }
    /// <summary>The line's words — "roomy for the largest job.", "tight: …", "busy: …",
    /// "down; no readings …".</summary>
    public string? StatusLabel { get; set; }
    public string StatusTone { get; set; } = "idle";
    /// <summary>Exactly which rule the figures match and the ask.</summary>
    public string? Why { get; set; }
    /// <summary>The recent capacity window's first sample, for the line's timestamp.</summary>
    public DateTime? ReadingWindowStartUtc { get; set; }
}

/// <summary>The machine page's recent-resource chart as data.</summary>
public sealed class MachineResourceHistoryDto
{
    public string Machine { get; set; } = "";
    public int Hours { get; set; }
    public DateTime FromUtc { get; set; }
    public DateTime ToUtc { get; set; }
    public List<ResourceGapDto> Gaps { get; set; } = new();
    public List<ResourceEventDto> Events { get; set; } = new();
    public List<MachineResourceWindowDto> Windows { get; set; } = new();
    public List<FactoryResourceCostDto> Factories { get; set; } = new();
    public List<MachineDriveHistoryDto> Drives { get; set; } = new();
    public string? NoFactoriesMessage { get; set; }
    public string? EmptyMessage { get; set; }
    /// <summary>Sessions down while no factory touched the machine — this machine's sessions run
    /// outside the factory, so there is no factory cost to say nothing about; null when no
    /// sessions ran either (nothing running, nothing to say) and for other deployments.</summary>
    public string? SessionsOnlyMessage { get; set; }
    public string? NoDrivesMessage { get; set; }
}

/// <summary>One drive's recent reading history for the machine page: its points through
/// the ordinary drive headline reworded as a window (free space, how long reporting,
/// who reported, window size), plus when free space
/// was falling fast and when the level was off the floor — see
/// <see cref="MachineResourceHistoryDto"/>.</summary>
public sealed class MachineDriveHistoryDto
{
    public string Name { get; set; } = "";
    /// <summary>Null when the recent trend was even, or when there's nothing to judge.</summary>
    public string? TrendLabel { get; set; }
    public string Headline { get; set; } = "";
    /// <summary>Worded level, only over the floor line (empty otherwise).</summary>
    public string LevelLabel { get; set; } = "";
    public string Tone { get; set; } = "idle";
    public List<MachineDrivePointDto> Points { get; set; } = new();
}

/// <summary>One drive/disk window's reading for the page: free space and how used
/// it is.</summary>
public sealed class MachineDrivePointDto
{
    public System.DateTime WindowStartUtc { get; set; }
    /// <summary>
    /// Bytes need a long. A 500 GB drive holds 500,000,000,000 bytes, well above int.MaxValue of
    /// 2,147,483,647.
    /// </summary>
    public long LowestFreeBytes { get; set; }
    public double UsedPercent { get; set; }
}

/// <summary>One window's statement of what the machine was doing and what the factory
/// outside it cost.</summary>
public sealed class MachineResourceWindowDto
{
    public System.DateTime WindowStartUtc { get; set; }
    /// <summary>
    /// Null means no reading in this window. It is kept apart from 0.0, which is a measured idle
    /// window.
    /// </summary>
    public double? ProcessorAveragePercent { get; set; }
    public double? ProcessorPeakPercent { get; set; }
    public double? MemoryAveragePercent { get; set; }
    public double? MemoryPeakPercent { get; set; }
    public string? RefusedReason { get; set; }
    public ResourceWindowNoteDto? ProcessorNote { get; set; }
    public ResourceWindowNoteDto? MemoryNote { get; set; }
    public List<ResourceCrossingMarkDto> Crossings { get; set; } = new();
}

/// <summary>A window-story sentence part: words for the page and their tone, so the page
/// lays the cost after the sentence in the right tone.</summary>
public sealed class ResourceWindowNoteDto
{
    public string Label { get; set; } = "";
    public string Tone { get; set; } = "idle";
}

/// <summary>A span the reading never reached; the machine page draws these as a gap-cell row.</summary>
public sealed class ResourceGapDto
{
    public System.DateTime StartUtc { get; set; }
    public System.DateTime EndUtc { get; set; }
    public string Label { get; set; } = "";
    public string Tone { get; set; } = "idle";
}

public sealed class ResourceEventDto
{
    public System.DateTime AtUtc { get; set; }
    public string Label { get; set; } = "";
    public string Tone { get; set; } = "idle";
}

/// <summary>One factory's window cost by its gateway-reworded labels.</summary>
public sealed class FactoryResourceCostDto
{
    public string Factory { get; set; } = "";
    public int Sessions { get; set; }
    public string ProcessorLabel { get; set; } = "";
    public string MemoryLabel { get; set; } = "";
    public double? ProcessorPeakPercent { get; set; }
}

/// <summary>The fleet board's road map — the machines the deployment's rollout reaches,
/// machine by machine.</summary>
public sealed class FleetMachinesDto
{
    /// <summary>
    /// Starts as an empty instance, so the board can read Label ("" by default) without a null
    /// check.
    /// </summary>
    public NewestReleaseDto NewestRelease { get; set; } = new();
    public List<FleetHighlightDto> Highlights { get; set; } = new();
    public List<FleetMachineDto> Machines { get; set; } = new();
}

public sealed class NewestReleaseDto
{
    /// <summary>The machine's directors carry this version in their agent files — the daemon
    /// delivers a release only once and rides its files thereafter, so a newer predicted build
    /// only reaches those on relaunch.</summary>
    public string? Version { get; set; }
    /// <summary>The measured forecast words: who predicted it and the check's staleness;
    /// empty when no valid check has said anything yet.</summary>
    public string Label { get; set; } = "";
    public string? Detail { get; set; }
    public DateTime? CheckedAtUtc { get; set; }
}

/// <summary>One highlight line, pre-toned (every tone comes from the gateway's own vocabulary).</summary>
public sealed class FleetHighlightDto
{
    public string Text { get; set; } = "";
    public string Tone { get; set; } = "idle";
}

public sealed class FleetDirectorDto
{
    public string DirectorId { get; set; } = "";
    public string Name { get; set; } = "";
    public string StateLabel { get; set; } = "";
    public string StateTone { get; set; } = "idle";
    public int Sessions { get; set; }
    public string? Version { get; set; }
    public FleetVersionDto VersionState { get; set; } = new();
}

/// <summary>A director's agent-file release, ready for pre-toned text. Label holds
/// the release value alone ("v2026.08.09.135523") for the director's card, which words its own
/// sentence around it.</summary>
public sealed class FleetVersionDto
{
    /// <summary>
    /// Behind is the flag. Label holds only the release value, and the card words the sentence
    /// around it.
    /// </summary>
    public bool Behind { get; set; }
    public string Label { get; set; } = "";
    public string Tone { get; set; } = "idle";
}

public sealed class FleetActionDto
{
    /// <summary>
    /// When false, Reason can say why the action is withheld. Label is still a non-null string.
    /// </summary>
    public bool Offered { get; set; }
    public string Label { get; set; } = "";
    public string? Reason { get; set; }
}

public sealed class FleetFindingDetails
{
    public string Answer { get; set; } = "";
    public string? Reason { get; set; }
    public List<string> Links { get; set; } = new();
}

/// <summary>
/// The detail blocks Ready, Finding and Decision are all nullable. An outcome carries only the ones
/// that apply to it.
/// </summary>
public sealed class FleetOutcomeDto
{
    public string? SessionId { get; set; }
    public string? VerdictId { get; set; }
    public FleetReadyDetails? Ready { get; set; }
    public FleetFindingDetails? Finding { get; set; }
    public FleetDecisionDetails? Decision { get; set; }
    public DateTime? AnsweredAtUtc { get; set; }
    public string? Answer { get; set; }
    public string? AnsweredBy { get; set; }
    public string? AnsweredByRole { get; set; }
    public string? Advice { get; set; }
    public string? FleetManagerPick { get; set; }
    public DateTime? AdviceSetAtUtc { get; set; }
    public string? OwnerNote { get; set; }
    public DateTime? OwnerNoteAtUtc { get; set; }
    public string Id { get; set; } = "";
    public string Kind { get; set; } = "";
    public string Title { get; set; } = "";
    /// <summary>"new" / "answered".</summary>
    public string Status { get; set; } = "";
    public string FiledBy { get; set; } = "";
    public DateTime CreatedAtUtc { get; set; }
    public DateTime? VerdictTurnEndObservedAtUtc { get; set; }
    /// <summary>
    /// Nullable, so "no comparison made" stays distinct from a false match.
    /// </summary>
    public bool? AnswerMatchedOption { get; set; }
}
/// <summary>
/// Every field is nullable. A field left out of the request arrives as null rather than as a
/// default value.
/// </summary>
public sealed class FleetOutcomeFileRequest
{
    public string? Kind { get; set; }
    public string? Title { get; set; }
    public string? SessionId { get; set; }
    public string? VerdictId { get; set; }
    public FleetReadyDetails? Ready { get; set; }
    public FleetFindingDetails? Finding { get; set; }
    public FleetDecisionDetails? Decision { get; set; }
    public string? Advice { get; set; }
    public string? FleetManagerPick { get; set; }
}

/// <summary>Replace the standing advice on an outcome.</summary>
public sealed class FleetOutcomeAdviceRequest
{
    /// <summary>
    /// Both fields are nullable. An omitted Pick arrives as null rather than "".
    /// </summary>
    public string? Advice { get; set; }
    public string? Pick { get; set; }
}

/// <summary>One outcome answered with an owner typed answer.</summary>
public sealed class FleetOutcomeAnswerRequest
{
    public string? Answer { get; set; }
}

/// <summary>The session's durable preference. Simple mode (Text) is text alone; structured
/// record mode uses Kind and Mistake.</summary>
public sealed class FleetPreferenceRequest
{
    public string? Text { get; set; }
    public string? Kind { get; set; }
    public string? Mistake { get; set; }
}

public sealed class FleetDigestDto
{
    public string SessionId { get; set; } = "";
    public bool IsFleetManager { get; set; }
    public string? FleetManagerSessionId { get; set; }
    /// <summary>
    /// The list form of the fleet manager ids, carried beside the single FleetManagerSessionId.
    /// </summary>
    public List<string> FleetManagerSessionIds { get; set; } = new();
    public DateTime GeneratedAtUtc { get; set; }
    public List<FleetOutcomeDto> Outcomes { get; set; } = new();
    public List<FleetOwnedSessionDto> OwnedSessions { get; set; } = new();
    public List<FleetPreferenceDto> Lessons { get; set; } = new();
    public List<FleetPreferenceDto> Preferences { get; set; } = new();
    public FleetOutcomeCounts OutcomeCounts { get; set; } = new();
    public FleetOwnedSessionCounts OwnedSessionCounts { get; set; } = new();
    public int AnsweredWithinHours { get; set; }
    public List<FleetOutcomeDto> RecentlyAnswered { get; set; } = new();
    public List<FleetManagerEventDto> Events { get; set; } = new();
    /// <summary>
    /// Events can be one page of a larger set. EventsTotal may exceed Events.Count, and
    /// EventsHasMore with EventsNextCursor lead to the next page.
    /// </summary>
    public int EventsTotal { get; set; }
    public int EventsWaitingForReading { get; set; }
    public bool EventsHasMore { get; set; }
    public string? EventsNextCursor { get; set; }
    public string? EventsDeliveryNote { get; set; }
}

public sealed class FleetManagerEventAckRequest
{
    /// <summary>
    /// Either a list of ids or All. Ids is nullable, so an All-only request need not send a list.
    /// </summary>
    public List<string>? Ids { get; set; }
    public bool All { get; set; }
}

/// <summary>One machine's answer to a fan-out.</summary>
public sealed class FanoutResult { }

/// <summary>The details of a fleet decision.</summary>
public sealed class FleetDecisionDetails { }

/// <summary>One machine of the fleet.</summary>
public sealed class FleetMachineDto { }

/// <summary>One fleet-manager event.</summary>
public sealed class FleetManagerEventDto { }

/// <summary>The fleet's outcome tallies.</summary>
public sealed class FleetOutcomeCounts { }

/// <summary>The tallies of the fleet's owned sessions.</summary>
public sealed class FleetOwnedSessionCounts { }

/// <summary>One session the fleet manager owns.</summary>
public sealed class FleetOwnedSessionDto { }

/// <summary>One fleet lesson or preference.</summary>
public sealed class FleetPreferenceDto { }

/// <summary>The details of a ready report.</summary>
public sealed class FleetReadyDetails { }

/// <summary>One resource-window crossing mark.</summary>
public sealed class ResourceCrossingMarkDto { }

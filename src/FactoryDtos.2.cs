using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts;

/// <summary>One secretary's pane on the factory page — what it talks on, what it listens to,
/// and what it starts. Every field that is an official definition carries the factory's
/// Definitions label and fragment (<see cref="DefinitionLabel"/> / <see cref="DefinitionHref"/>);
/// a field that can be empty — a station with nothing to do, a talk with no say-list — still
/// names the slot. The gateway gives every one of those its sentence (its <c>…Text</c>), so
/// the page never invents a word; it only renders it.</summary>
public sealed class FactorySeatStartsDto
{
    /// <summary>The station's word — "starts something", or, for the tour station, "starts a tour".</summary>
    public string Heading { get; set; } = "";
    /// <summary>What it talks on — its announcement direction, in the deployment's config
    /// (say-list vars + say command). Null when the deployment gives it no definition.</summary>
    public string? TalkOnlyText { get; set; }
    /// <summary>When this station's schedules will fire toward the factory — one line per
    /// schedule, "missing" only when the named job is gone. Empty when it has none.</summary>
    public List<FactorySeatPageScheduleDto> Schedules { get; set; } = new();
    /// <summary>What wakes it — its wake-poll routine. Null when the deployment gives it no
    /// definition.</summary>
    public FactoryPauseDto? TriggersPause { get; set; }
    /// <summary>
    /// Empty when nothing wakes the station. The list starts non-null, so the page can iterate it
    /// without a null check.
    /// </summary>
    public List<FactoryWokenByDto> Triggers { get; set; } = new();
    /// <summary>Where it starts things, when the deployment defines it. Null when not.</summary>
    public string? DefinedText { get; set; }
    /// <summary>
    /// This and DefinitionHref are the Definitions label and fragment for the pane's definition
    /// fields. Both stay null when the deployment defines nothing, and the slot is still named.
    /// </summary>
    public string? DefinitionLabel { get; set; }
    public string? DefinitionHref { get; set; }
}

/// <summary>One schedule on a pane's "starts" line. The row factors the shared parts
/// (when / between-shift words) into its own line, so the gateway ships them beside the
/// schedule — the row frames "<c>id</c> · paused" and "<c>when</c> · <c>shiftText</c>" and
/// never re-words an id.</summary>
public sealed class FactorySeatPageScheduleDto
{
    /// <summary>
    /// Shown verbatim in the "id · paused" frame. The row never rewords it, so whatever the gateway
    /// puts here is what the viewer reads.
    /// </summary>
    public string JobId { get; set; } = "";
    /// <summary>The job's Deliver message, or null — named on the "paused" line when set.</summary>
    public string? Name { get; set; }
    public string WhenText { get; set; } = "";
    public string ShiftText { get; set; } = "";
    /// <summary>
    /// Null unless the schedule is paused. The row then renders no paused line at all.
    /// </summary>
    public string? PausedText { get; set; }
    /// <summary>
    /// Null unless the named job is gone. This is the only case that yields a "missing" line.
    /// </summary>
    public string? MissingText { get; set; }
    public string? EditLabel { get; set; }
    /// <summary>True when the whole factory pauses between shifts, per the registry
    /// instruction table — the line then gets the factory-paused tag.</summary>
    public bool Paused { get; set; }
    /// <summary>The pause/resume control on this schedule's line, spelled by the gateway
    /// from the registry instruction table (pause / enable_job / disable_job); null means the
    /// instruction isn't registered and the UI hides the control. Only offered when the
    /// schedule isn't already in that state.</summary>
    public string? ToggleLabel { get; set; }
    /// <summary>The seat's unlink of that schedule, or null when this seat doesn't own it.</summary>
    public FactorySeatUnlinkDto? Unlink { get; set; }
}

/// <summary>What taking a job apart comes back as — written by the gateway, never board
/// markup. <see cref="Text"/> is the whole sentence, for the director history; always set.</summary>
public sealed class CronUnlinkResultDto
{
    /// <summary>
    /// Defaults to "" rather than null, so the director history always has a string to record, even
    /// from a sparse payload.
    /// </summary>
    public string Text { get; set; } = "";
    public string? Station { get; set; }
    public string Factory { get; set; } = "";
    /// <summary>
    /// Starts as an empty instance rather than null, so a freshly built result can be read without
    /// a null check.
    /// </summary>
    public CronJobDto Job { get; set; } = new();
}

/// <summary>Where the last contributor left off — rendered above the station cluster on the
/// "came to production" factory page: what the last contributor decided, what was off, and
/// what they started last (with when), so the next person opens knowing where they stopped
/// instead of inferring it from drawer exports. Built bench-locally like
/// <see cref="FactorySeatStartsDto"/>, so a remote machine has to carry it the same way it
/// carries starts.</summary>
public sealed class FactorySeatLeftBehindDto
{
    public string Heading { get; set; } = "";
    public string? ClosingText { get; set; }
    public string? ClosingTone { get; set; }
    public string LastTalkLabel { get; set; } = "";
    public string LastTalkText { get; set; } = "";
    /// <summary>"last started: cccron260820meknh6 (2026-08-20 14:00) - on".</summary>
    public string LastRunLabel { get; set; } = "";
    public string LastRunText { get; set; } = "";
    /// <summary>"ran" for the previous do-a-turn call, "grey" when it was empty or absent.</summary>
    public string LastRunTone { get; set; } = "grey";
    public string? RecentEmptyText { get; set; }
    public string NumbersTitle { get; set; } = "";
    public List<FactoryNumberDto> Numbers { get; set; } = new();
    public string RecentTitle { get; set; } = "";
    /// <summary>The most recent activity rows, each worded by the gateway's activity helper.</summary>
    public List<FactoryActivityRowViewDto> Recent { get; set; } = new();
    public string AllLabel { get; set; } = "";
    /// <summary>"activity.html#by-factory=cc-cron" — the activity page for the same factory.</summary>
    public string AllHref { get; set; } = "";
    /// <summary>The contributor's persisted memory note; empty when there is none.</summary>
    public string MemoryLabel { get; set; } = "";
    public string MemoryText { get; set; } = "";
    /// <summary>"Open this file on this machine"; both empty when no file.</summary>
    public string MemoryLinkLabel { get; set; } = "";
    public string MemoryHref { get; set; } = "";
}

/// <summary>The bench directory's fixed step kinds — colour, legend and drawing all key on
/// these, so the kind is a code, never per-deployment text.</summary>
public static class FactoryWatchStepKind
{
    /// <summary>
    /// These strings are wire codes that colour, legend and drawing key on. Renaming one makes
    /// existing payloads stop matching their swatch.
    /// </summary>
    public const string Woke = "woke";
    public const string Delivered = "delivered";
    public const string Talked = "talked";
    public const string CheckedNothing = "checked-nothing";
    public const string Hiccup = "hiccup";

    /// <summary>A contributor's wait — on the line like the others, same legend. Excluded
    /// from the global list.</summary>
    public const string Waiting = "waiting";

    /// <summary>The global list, in legend order.</summary>
    public static readonly string[] All =
    {
        Woke, Delivered, Talked, CheckedNothing, Hiccup,
    };

    /// <summary>The global list plus <see cref="Waiting"/> — the same legend drives both the
    /// board shell and the drawer, so a contributor's wait never draws without its swatch.</summary>
    public static readonly string[] AllForContributor =
    {
        Woke, Delivered, Talked, CheckedNothing, Hiccup, Waiting,
    };
}

/// <summary>What the web directory draws, as data (so it stays a pure renderer). Only
/// deployment words cross this line; the five fixed step kinds are codes the page colours
/// by and names in its own counts. Defaults so a payload from an older remote gateway
/// still deserialises.</summary>
public sealed class FactoryWatchViewDto
{
    /// <summary>The deployment's factory tag.</summary>
    public string FactoryId { get; set; } = "";
    /// <summary>
    /// Every collection starts empty rather than null. A payload that omits it still deserialises
    /// into something the page can loop over.
    /// </summary>
    public List<FactoryWatchLineDto> Lines { get; set; } = new();
    public List<FactoryWatchCharacterDto> Characters { get; set; } = new();
    public List<FactoryWatchStepDto> Steps { get; set; } = new();
    public FactoryWindowDto Window { get; set; } = new();
    public string Title { get; set; } = "";
    /// <summary>Display segments in factory order — each character's Station names one. Empty
    /// when the deployment can't give any segment, so the page falls back to its bands.</summary>
    public List<FactoryWatchStationDto> Stations { get; set; } = new();
    /// <summary>The window's plain statement, where nothing was on the line: every cron run
    /// checked and found nothing due or no run at all this window. Never the misleading
    /// all-clear.</summary>
    public string? EmptyText { get; set; }
    /// <summary>Shown when the reading found more than the cap — a fact about the
    /// reading, not a claim about the world.</summary>
    public string? TruncatedText { get; set; }
    /// <summary>The replay drawer's open line for a finished window; null for the live window.</summary>
    public string? ReplayText { get; set; }
    /// <summary>What the word in the button means, for the toggle's tooltip, and what a
    /// first-time viewer reads under the chart.</summary>
    public FactoryWatchExplainerDto? Explainer { get; set; }
    /// <summary>How the chart is laid out: "workshop" or "network". A code the page colours
    /// by, not deployment text.</summary>
    public string Layout { get; set; } = "workshop";
    /// <summary>
    /// This and FloorHeight read 0 when a payload leaves them out.
    /// </summary>
    public double FloorWidth { get; set; }
    public double FloorHeight { get; set; }
    public List<string> Notes { get; set; } = new();
}

/// <summary>The explainer's deployment words: a paragraph per line, and the word in the
/// toggle button.</summary>
public sealed class FactoryWatchExplainerDto
{
    public string ButtonText { get; set; } = "";

    public List<string> Paragraphs { get; set; } = new();
}

/// <summary>One step in the window. Station, Time, Words and EmptyChecks are codes or
/// deployment words; Mine and Alarm mark highlighted steps for the console's own styling
/// and counts; Kind is <see cref="FactoryWatchStepKind"/>'s set.</summary>
public sealed class FactoryWatchStepDto
{
    public string Key { get; set; } = "";
    /// <summary>
    /// ToUtc is optional. A step without it carries only its Utc instant.
    /// </summary>
    public DateTime Utc { get; set; }
    public DateTime? ToUtc { get; set; }
    public bool Mine { get; set; }
    public bool Alarm { get; set; }
    public bool Plain { get; set; }
    /// <summary>
    /// A count, 0 when the payload omits it.
    /// </summary>
    public int EmptyChecks { get; set; }
    /// <summary>
    /// Expected to be one of FactoryWatchStepKind's codes. The "" default matches none of them.
    /// </summary>
    public string Kind { get; set; } = "";
    public string Station { get; set; } = "";
    public string Time { get; set; } = "";
    public string Words { get; set; } = "";
}

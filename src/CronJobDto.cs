using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The management read model for one cron job: its definition plus what
/// the machine reports — when it last fired, when it runs next and its
/// last status.
/// </summary>
public sealed class CronJobDto
{
    /// <summary>
    /// One of the values PathText may hold.
    /// </summary>
    public const string DefinedPathText = "built from the factory's definition";

    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    /// <summary>
    /// New jobs start enabled unless the sender says otherwise.
    /// </summary>
    public bool Enabled { get; set; } = true;
    public string ScheduleKind { get; set; } = "";
    public string CronExpression { get; set; }
    public string RunAt { get; set; }
    public string Factory { get; set; }
    public string Station { get; set; }
    public string TimeZoneId { get; set; } = "";
    public CronJobTarget Target { get; set; } = new();
    public CronJobAction Action { get; set; } = new();
    /// <summary>
    /// Overlap prevention is on by default.
    /// </summary>
    public bool PreventOverlap { get; set; } = true;
    /// <summary>
    /// Starts as "failure" through Default; any other text stored here is still read through
    /// Normalize by Text and ShouldNotify.
    /// </summary>
    public string NotifyOn { get; set; } = CronNotify.Default;

    /// <summary>
    /// Null unless NotifyOn was filled in from the default.
    /// </summary>
    public DateTime? NotifyDefaultedUtc { get; set; }
    public string NotifyNote { get; set; }
    public string NotifyText { get; set; }

    public string NotifyWebhookUrl { get; set; }
    public string LastRunText { get; set; }
    public string LastRunTone { get; set; }
    public DateTime CreatedUtc { get; set; }
    public DateTime? LastFiredUtc { get; set; }
    public DateTime? NextRunUtc { get; set; }
    public string LastStatus { get; set; }
    public string ScheduleText { get; set; }
    /// <summary>
    /// Null unless the machine reports today's remaining fires.
    /// </summary>
    public List<string> RemainingToday { get; set; }

    public string Lifecycle { get; set; }

    public string StateLabel { get; set; }

    /// <summary>The label of the job's enable/disable toggle.</summary>
    public string ToggleLabel { get; set; }

    /// <summary>A summary of the job's run records.</summary>
    public CronRunRecordSummaryDto RunRecord { get; set; }

    public string FactoryTitle { get; set; }

    public string FactoryHref { get; set; }

    public string ShortName { get; set; }

    public string LoadWarning { get; set; }

    public string FolderWarning { get; set; }

    public List<string> Shifts { get; set; }

    public string ShiftText { get; set; }
    public string ShiftWarning { get; set; }
    public string ShiftRule { get; set; }

    /// <summary>Where the job's text comes from, such as
    /// <see cref="DefinedPathText"/>.</summary>
    public string PathText { get; set; }

    /// <summary>The job's check file's path; null when the job defines
    /// none.</summary>
    public string CheckPath { get; set; }

    public bool DefinedByDefinition { get; set; }
    /// <summary>
    /// Derived from CheckPath, so it is left out of the JSON. An empty path counts as no check, the
    /// same as null.
    /// </summary>
    [JsonIgnore]
    public bool HasCheck => !string.IsNullOrEmpty(CheckPath);

    public List<string> CheckSecrets { get; set; }

    /// <summary>
    /// Null when no definition version is known.
    /// </summary>
    public int? DefinitionVersion { get; set; }
}

public sealed class CronJobTarget
{
    /// <summary>
    /// The target machine is never null by default, only empty.
    /// </summary>
    public string Machine { get; set; } = "";
}

public sealed class CronJobAction
{
    public string RepoPath { get; set; } = "";
    public string Seed { get; set; } = "";
    /// <summary>
    /// AutoDismiss is on by default.
    /// </summary>
    public bool AutoDismiss { get; set; } = true;
    public string WorkListName { get; set; }
}

/// <summary>
/// The notify policies a job may carry.
/// </summary>
public static class CronNotify
{
    public const string None = "none";
    public const string Always = "always";
    public const string Failure = "failure";
    /// <summary>
    /// Changing this changes both the Normalize fallback and the initial NotifyOn of every new
    /// CronJobDto.
    /// </summary>
    public const string Default = Failure;

    /// <summary>
    /// Normalize and IsKnown accept exactly these entries. A policy added here without its own case
    /// falls into the default arms below: Text shows the failure wording and ShouldNotify returns
    /// false.
    /// </summary>
    public static readonly IReadOnlyList<string> All = new[] { None, Always, Failure };

    /// <summary>
    /// Blank or unrecognized falls back to Default. Case-insensitive on
    /// the way in.
    /// </summary>
    public static string Normalize(string value)
    {
        // Whitespace-only, empty and null input all take the default.
        if (string.IsNullOrWhiteSpace(value)) return Default;
        // Matching uses the trimmed text and ignores case, and the canonical constant is returned.
        // " ALWAYS " becomes "always", while "weekly" becomes "failure".
        var clean = value.Trim();
        foreach (var policy in All)
            if (string.Equals(policy, clean, StringComparison.OrdinalIgnoreCase))
                return policy;
        return Default;
    }

    /// <summary>
    /// Whether the given policy is one of the three; blank is not.
    /// </summary>
    public static bool IsKnown(string value) => !string.IsNullOrWhiteSpace(value)
        && All.Any(policy => string.Equals(policy, value.Trim(), StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Blank and unknown policies are normalized first, so they print the failure wording, not
    /// "Off".
    /// </summary>
    public static string Text(string policy) => Normalize(policy) switch
    {
        Always => "Every run, started or failed",
        None => "Off",
        _ => "When a run fails",
    };

    /// <summary>
    /// Whether the notify fires for a finished run.
    /// </summary>
    public static bool ShouldNotify(string policy, bool succeeded) =>
        Normalize(policy) switch
        {
            Always => true,
            Failure => !succeeded,
            _ => false,
        };
}

/// <summary>
/// The next projected fires of one cron job.
/// </summary>
public sealed class CronPlanDto
{
    public string Id { get; set; } = "";
    public string TimeZoneId { get; set; } = "";
    public string Description { get; set; } = "";
    public int Days { get; set; }
    public DateTime GeneratedUtc { get; set; }
    public List<CronPlanFire> Fires { get; set; } = new();
}

/// <summary>
/// One projected fire: its instant, the window's local date, and the
/// local display time.
/// </summary>
public sealed class CronPlanFire
{
    public DateTime Utc { get; set; }
    /// <summary>
    /// This is the local date, so it can differ from the UTC date. In a zone behind UTC, a fire at
    /// 02:00 UTC falls on the previous local day.
    /// </summary>
    public string WindowDate { get; set; } = "";
    public string Local { get; set; } = "";
}

/// <summary>
/// Each machine's share of the cron load.
/// </summary>
public sealed class CronLoadDto
{
    public DateTime GeneratedUtc { get; set; }
    public int Capacity { get; set; }
    public List<CronMachineLoadDto> Machines { get; set; } = new();
}

/// <summary>
/// The cron pause switch's read model, with the button wording and banner
/// text.
/// </summary>
public sealed class CronPauseDto
{
    public bool Paused { get; set; }
    public DateTime? SinceUtc { get; set; }
    public string ActionLabel { get; set; } = "";
    public string ActionTitle { get; set; } = "";
    public string Banner { get; set; }
}

public sealed class CronPauseRequest
{
    /// <summary>
    /// Nullable so a request that omits the field deserializes to null rather than false.
    /// </summary>
    public bool? Paused { get; set; }
}

public sealed class CronRunRecordSummaryDto
{
    public int Runs { get; set; }
    /// <summary>
    /// Starts as "none" until a summary is filled in.
    /// </summary>
    public string Verdict { get; set; } = "none";
    public string Text { get; set; } = "";
}

/// <summary>
/// Tagging the result of one run.
/// </summary>
public sealed class CronRunResultRequest
{
    public string Result { get; set; }
    public string Reason { get; set; }
}

public sealed class CronRunResultResponse
{
    public string JobId { get; set; } = "";
    public string JobName { get; set; } = "";
    public CronRunRecord Run { get; set; } = new();
    public string Text { get; set; } = "";
    public bool CloseSession { get; set; }
}

public sealed class CronRunResolveRequest
{
    public string Reason { get; set; }
}

public sealed class CronFactoryDayDto
{
    public string Factory { get; set; } = "";
    public int Done { get; set; }
    public int DidNotRun { get; set; }
    public int NothingToDo { get; set; }
    public int CheckFailed { get; set; }
    public int LeftOpen { get; set; }
    public int OpenProblems { get; set; }
    public List<CronFactoryDoneRunDto> DoneRuns { get; set; } = new();
}

public sealed class CronFactoryDoneRunDto
{
    public DateTime FiredUtc { get; set; }
    public string Station { get; set; } = "";
    public string JobName { get; set; } = "";
    public string Reported { get; set; }
}

/// <summary>
/// One run record of a cron job.
/// </summary>
public sealed class CronRunRecord
{
    public DateTime ScheduledUtc { get; set; }
    public DateTime FiredUtc { get; set; }
    public string Machine { get; set; } = "";
    public string TargetDirectorId { get; set; } = "";
    public string InfraStatus { get; set; } = "";
    public string TaskStatus { get; set; } = "";
    public string SessionId { get; set; }
    public string SessionName { get; set; }
    public string RunId { get; set; } = "";
    public string InfraTone { get; set; }
    public string Ending { get; set; }
    public string EndingText { get; set; }
    public string FailureText { get; set; }
    public string FailureCause { get; set; }
    public string ShiftText { get; set; }
    public string Problem { get; set; }
    /// <summary>
    /// Starts as "untracked" until a result is tagged.
    /// </summary>
    public string Result { get; set; } = "untracked";
    public string ResultReason { get; set; }
    public DateTime? ResultUtc { get; set; }
    public DateTime? ResolvedUtc { get; set; }
    public string ResolvedBy { get; set; }
    public string ResolvedReason { get; set; }
    public string Factory { get; set; }

    public string Station { get; set; }
    public int MissedNotListed { get; set; }
    public string JobName { get; set; }
    public int? BriefVersion { get; set; }
    public string BriefVersionKind { get; set; }
    public int? CheckCount { get; set; }
    public DateTime? CheckedUtc { get; set; }
}

/// <summary>
/// The factory's open runs whose result is a problem.
/// </summary>
public sealed class CronRunProblemsDto
{
    public string Factory { get; set; }
    /// <summary>
    /// Starts as "open", matching the open-run listing this shape describes.
    /// </summary>
    public string State { get; set; } = "open";
    public int Count { get; set; }
    public int Occurrences { get; set; }
    public DateTime AsOfUtc { get; set; }
    public string TimeZone { get; set; } = "";
    public List<CronRunProblemDto> Problems { get; set; } = new();
}

/// <summary>
/// The shared list of the run-record problem names.
/// </summary>
public static class CronRunProblems
{
    public const string Reported = "reported";
    public const string DidNotReport = "did-not-report";
    public const string RanPastShift = "ran-past-its-shift";
    public const string DidNotRun = "did-not-run";
    public const string PromptNotDelivered = "prompt-not-delivered";
    public const string SeatLimit = "seat-limit";
    public const string WaitedWithoutReporting = "waited-without-reporting";
    public const string CheckFailed = "check-failed";
    public const string CheckNotRun = "check-not-run";
    public const string MailboxFailed = "mailbox-failed";
    public const string SpendLimitReached = "spend-limit-reached";
    public const int MaxMissedRunsRecorded = 500;

    /// <summary>
    /// The comparison is exact and case-sensitive against the two check words; null is never a
    /// check problem.
    /// </summary>
    public static bool IsCheckProblem(string problem) =>
        problem == CheckFailed || problem == CheckNotRun;

    /// <summary>
    /// Matching is case-sensitive. Null and unlisted words read as "a problem".
    /// </summary>
    public static string Words(string problem) => problem switch
    {
        Reported => "reported a problem",
        DidNotReport => "did not report",
        RanPastShift => "ran past its shift",
        DidNotRun => "did not run",
        PromptNotDelivered => "its prompt never reached the agent",
        SeatLimit => "its seat was at its limit",
        WaitedWithoutReporting => "waited on a person without reporting",
        CheckFailed => "check failed",
        CheckNotRun => "check did not run",
        MailboxFailed => "mailbox could not be checked",
        SpendLimitReached => "spend limit reached",
        _ => "a problem",
    };
}

public sealed class CronSeatChoicesDto
{
    public string NoneLabel { get; set; } = "";
    public List<CronFactoryChoiceDto> Factories { get; set; } = new();
}

/// <summary>One factory's stations to pick from.</summary>
public sealed class CronFactoryChoiceDto
{
    public List<CronSeatChoiceDto> Stations { get; set; } = new();
}

public sealed class CronSeatChoiceDto
{
    public string Id { get; set; } = "";
    public string Label { get; set; } = "";
}

/// <summary>
/// How long delivery ids are kept.
/// </summary>
public static class DeliveryRetention
{
    public static readonly TimeSpan ClaimWindow = TimeSpan.FromDays(30);

    public static readonly TimeSpan DirectorMargin = TimeSpan.FromDays(1);
    /// <summary>
    /// The director keeps delivery ids one day past the claim window, 30 + 1 = 31 days.
    /// </summary>
    public static TimeSpan DirectorRetention => ClaimWindow + DirectorMargin;
}

/// <summary>
/// Asks whether a send went through.
/// </summary>
public sealed class DeliveryStateRequest
{
    /// <summary>
    /// The command word a delivery check is sent under.
    /// </summary>
    public const string Verb = "delivery-state";

    public string DeliveryId { get; set; } = "";

    public bool ReadsUnconfirmed { get; set; }
}

public sealed class DeliveryStateResponse
{
    public string DeliveryId { get; set; } = "";
    public DeliveryState State { get; set; }

    public string Reason { get; set; }

    public DateTime? At { get; set; }
}

public sealed class OpenDesktopStreamRequest
{
    public string StreamId { get; set; } = "";
    public string BoxId { get; set; } = "";
    public DesktopRelayMode Mode { get; set; }
    public bool HasBody { get; set; }
    /// <summary>
    /// Defaults to a GET of the root path when the opener supplies neither.
    /// </summary>
    public string Method { get; set; } = "GET";
    public string PathAndQuery { get; set; } = "/";
    public List<DesktopRelayHeader> Headers { get; set; } = new();
    public List<string> SubProtocols { get; set; } = new();
}

public sealed class DesktopRelayHeader
{
    public string Name { get; set; } = "";
    public string Value { get; set; } = "";
}

public sealed class DesktopRelayFrame
{
    public DesktopRelayFrameKind Kind { get; set; }

    public byte[] Data { get; set; }
    public bool IsText { get; set; }
    public bool EndOfMessage { get; set; }

    /// <summary>
    /// Open response: the upstream's status and headers.
    /// </summary>
    public int Status { get; set; }
    public List<DesktopRelayHeader> Headers { get; set; }

    public int Credit { get; set; }

    public int CloseStatus { get; set; }
    public string Reason { get; set; }
}

/// <summary>
/// The relay streams' bounds.
/// </summary>
public static class DesktopRelayLimits
{
    /// <summary>
    /// The widest payload one frame may carry — 48 KiB.
    /// </summary>
    public const int MaxFrameBytes = 48 * 1024;

    /// <summary>
    /// The per-frame overhead charged on top of the payload.
    /// </summary>
    public const int FrameOverheadBytes = 64;

    /// <summary>One stream's window: the most a sender awaits unacked.</summary>
    public const int WindowBytes = 1024 * 1024;

    /// <summary>
    /// The widest single WebSocket message the relay will buffer.
    /// </summary>
    public const int MaxWebSocketMessageBytes = 16 * 1024 * 1024;

    /// <summary>
    /// 64 MiB is 67,108,864 bytes, held as a long.
    /// </summary>
    public const long MaxRequestBodyBytes = 64L * 1024 * 1024;

    /// <summary>
    /// The widest header block an open frame may carry.
    /// </summary>
    public const int MaxHeaderBytes = 64 * 1024;

    /// <summary>
    /// Caps the number of open desktop WebSockets.
    /// </summary>
    public const int MaxConcurrentDesktopSockets = 8;

    /// <summary>
    /// Caps the number of desktop HTTP requests in flight at once.
    /// </summary>
    public const int MaxConcurrentDesktopRequests = 32;

    /// <summary>
    /// This is a decimal million, 1,000,000 bytes, not 1 MiB (1,048,576) like WindowBytes.
    /// </summary>
    public const int MaxBoxBytesPerSecond = 1000000;
    /// <summary>
    /// A stream is closed after an hour with no traffic.
    /// </summary>
    public static readonly TimeSpan IdleTimeout = TimeSpan.FromHours(1);
    public static readonly TimeSpan UsageLogInterval = TimeSpan.FromMinutes(1);
    /// <summary>
    /// Fifteen seconds to attach before the open gives up.
    /// </summary>
    public static readonly TimeSpan AttachTimeout = TimeSpan.FromSeconds(15);

    public static int CostOf(DesktopRelayFrame frame)
    {
        // Credit and cancel frames are charged nothing, so sending them never draws down the
        // window.
        if (frame.Kind is DesktopRelayFrameKind.Credit or DesktopRelayFrameKind.Cancel)
            return 0;
        // A frame with null Data is charged as empty, so every charged frame costs at least 64
        // bytes. A full 48 KiB payload costs 49,152 + 64 = 49,216 bytes, so 21 such frames fit in
        // the 1 MiB window (21 × 49,216 = 1,033,536) before a sender must wait.
        return (frame.Data?.Length ?? 0) + FrameOverheadBytes;
    }
}

public sealed class OpenDesktopStreamResponse
{
    /// <summary>
    /// The upstream's granted WebSocket subprotocol.
    /// </summary>
    public string SubProtocol { get; set; }
}
public sealed class EnrollHostedTeamsResponse
{
    public List<EnrollHostedTeam> Teams { get; set; } = new();
}

public sealed class MoveDirectorRequest
{
    public string TeamId { get; set; }
    public string DeviceId { get; set; } = "";
}

public sealed class MovedFromPlace
{
    public string TeamId { get; set; }
}

/// <summary>
/// A control command's gateway-side answer, without the HTTP codes. Ok
/// carries the command's outcome as BodyJson; null for a refusal, or for
/// an Ok carrying no body.
/// </summary>
public sealed class DirectorCommandResult
{
    public string CommandId { get; set; } = "";
    public DirectorCommandStatus Status { get; set; }
    public string BodyJson { get; set; }
    public string Error { get; set; }
    /// <summary>
    /// Ok looks only at Status; an Error value does not make a result fail.
    /// </summary>
    public bool Ok => Status == DirectorCommandStatus.Ok;
    /// <summary>
    /// BodyJson defaults to null, and Error and CommandId are left at their defaults.
    /// </summary>
    public static DirectorCommandResult Success(string bodyJson = null) =>
        new() { Status = DirectorCommandStatus.Ok, BodyJson = bodyJson };
    /// <summary>
    /// CommandId is not set here and stays empty unless the caller assigns it.
    /// </summary>
    public static DirectorCommandResult Fail(DirectorCommandStatus status,
        string error) => new() { Status = status, Error = error };
}

/// <summary>
/// The box's answer about its launcher.
/// </summary>
public sealed class LauncherFactDto
{
    public bool Installed { get; set; }
    public bool Running { get; set; }
    public string Version { get; set; }
    public string Error { get; set; }
}

/// <summary>
/// The platform words an agent reports and a director prints.
/// </summary>
public static class DirectorOs
{
    public const string Windows = "windows";
    public const string Linux = "linux";
    public const string MacOs = "macos";

    /// <summary>
    /// The running process's own platform; empty when it is none of the
    /// three.
    /// </summary>
    public static string Current()
    {
        // A platform other than these three yields an empty string, not null.
        if (OperatingSystem.IsWindows()) return Windows;
        if (OperatingSystem.IsMacOS()) return MacOs;
        if (OperatingSystem.IsLinux()) return Linux;
        return "";
    }

    /// <summary>
    /// Trim, lowercase, require one of the three words; null when
    /// it is not one.
    /// </summary>
    public static string Normalize(string reported)
    {
        // Null input stays null through the null-conditional. "  Linux " becomes "linux", and
        // "mac" or "darwin" is rejected.
        var value = reported?.Trim().ToLowerInvariant();
        // Only the three exact lowercase words pass; anything else returns null, unlike Current,
        // which returns empty.
        return value is Windows or Linux or MacOs ? value : null;
    }

    /// <summary>
    /// The words the application's label prints.
    /// </summary>
    public static string DisplayName(string os) => os switch
    {
        Windows => "Windows",
        Linux => "Linux",
        MacOs => "Mac",
        _ => "Unknown",
    };
}

/// <summary>One machine's scheduled-job load.</summary>
public sealed class CronMachineLoadDto { }

/// <summary>One hosted team an enrol call answered for.</summary>
public sealed class EnrollHostedTeam { }

/// <summary>One open run problem.</summary>
public sealed class CronRunProblemDto
{
    public string Station { get; set; } = "";
}

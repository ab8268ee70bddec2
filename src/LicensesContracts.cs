/*
 * Data shapes for a director's Licenses view and its forecast. LicenseOverviewResponse gathers
 * accounts, machines, coverage and to-dos. LicenseForecastResponse gathers per-account and
 * per-machine projections, the next switch, and an outlook on a shared time axis. Many members
 * come as a raw value (an instant, state or number) next to composed Text and Tone strings, so a
 * client can render wording without deriving it. Lists and nested objects start as empty instances
 * rather than null, and nullable members mark values that may be absent.
 */
using System.Text.Json.Serialization;

namespace CcDirector.Gateway.Contracts;

/// <summary>
/// The owning director's Licenses view.
/// </summary>
public sealed class LicenseOverviewResponse
{
    public DateTime AsOfUtc { get; set; }
    /// <summary>
    /// IsEmpty and EmptyText let the view show a message in place of its content. The lists below
    /// still start empty, not null.
    /// </summary>
    public bool IsEmpty { get; set; }
    public string? EmptyText { get; set; }

    public bool IsTestUsageOn { get; set; }

    public string? TestUsageText { get; set; }

    /// <summary>
    /// Verdict is nullable, while Coverage starts as a new instance. On a freshly created response,
    /// only Verdict needs a null check.
    /// </summary>
    public LicenseVerdictDto? Verdict { get; set; }
    public List<LicenseAccountDto> Accounts { get; set; } = [];
    public List<LicenseMachineDto> Machines { get; set; } = [];

    public LicenseCoverageDto Coverage { get; set; } = new();

    public List<LicenseTodoDto> Todos { get; set; } = [];
}

/// <summary>One composed license action.</summary>
public sealed class LicenseVerdictFixDto
{
    /// <summary>
    /// Label is the shown wording, and Action, AccountEmail and MachineId say what the action
    /// applies to. All four default to empty strings, never null.
    /// </summary>
    public string Label { get; set; } = "";
    public string Action { get; set; } = "";
    public string AccountEmail { get; set; } = "";
    public string MachineId { get; set; } = "";
}

/// <summary>
/// A compact machine reference, reused in account rows and in the next-switch list, carrying
/// identity plus a composed Label.
/// </summary>
public sealed class LicenseMachineRefDto
{
    public string MachineId { get; set; } = "";
    public string MachineName { get; set; } = "";
    public string OsUser { get; set; } = "";
    public string Label { get; set; } = "";
}

/// <summary>One account row.</summary>
public sealed class LicenseAccountDto
{
    public string AccountEmail { get; set; } = "";
    public string? Plan { get; set; }
    public string? RateLimitTier { get; set; }
    /// <summary>
    /// Plan and RateLimitTier are nullable raw values, while PlanText is always a string. The same
    /// raw-value-beside-text split repeats through the rest of this row.
    /// </summary>
    public string PlanText { get; set; } = "";
    public bool IsInUse { get; set; }
    public bool IsStale { get; set; }
    /// <summary>
    /// Status holds the raw state. StatusText, StatusTone and StatusDetail are its composed
    /// wording, colour hint and elaboration, all empty by default.
    /// </summary>
    public string Status { get; set; } = "";
    public string StatusText { get; set; } = "";
    public string StatusTone { get; set; } = "";
    public string StatusDetail { get; set; } = "";
    /// <summary>
    /// Both windows start as instances. An unreported window therefore appears as a null
    /// Utilization inside the object, not as a null window.
    /// </summary>
    public LicenseWindowDto FiveHour { get; set; } = new();
    public LicenseWindowDto SevenDay { get; set; } = new();
    public string ReadAgeText { get; set; } = "";
    /// <summary>
    /// ReadAtUtc, ReadError and ReadErrorText are nullable and default to null, so a row can be
    /// built without any read time or read error.
    /// </summary>
    public DateTime? ReadAtUtc { get; set; }
    public string? ReadError { get; set; }
    public string? ReadErrorText { get; set; }
    public LicenseExtraUsageDto ExtraUsage { get; set; } = new();
    /// <summary>
    /// The stored renewal day as text, or null when none is set. This is the value
    /// LicenseRenewalDateRequest writes or clears; RenewsText is its composed wording.
    /// </summary>
    public string? RenewsOn { get; set; }
    public string RenewsText { get; set; } = "";
    public LicenseAccountSignInExpiryDto SignInExpiry { get; set; } = new();
    /// <summary>
    /// Machines holding this account are split by whether the account is active or a spare there.
    /// </summary>
    public List<LicenseMachineRefDto> ActiveOnMachines { get; set; } = [];
    public List<LicenseMachineRefDto> SpareOnMachines { get; set; } = [];
    public string SwitchNowText { get; set; } = "";
    public List<LicenseSwitchTargetDto> SwitchTargets { get; set; } = [];
    public string ApproverText { get; set; } = "";
    public string ApproverTone { get; set; } = "";
    public string Role { get; set; } = "";
    public string RoleText { get; set; } = "";
    public string RoleTone { get; set; } = "";
    public DateTime? TileAtUtc { get; set; }
    public string TileText { get; set; } = "";
    public string? PaceText { get; set; }
    /// <summary>
    /// CanSwitchNow, SwitchNowText and SwitchNowTargetAccountEmail describe an immediate switch;
    /// the target email is null when none is named. SwitchTargets lists the candidates, each with
    /// its own CanChoose flag.
    /// </summary>
    public bool CanSwitchNow { get; set; }
    public string? SwitchNowTargetAccountEmail { get; set; }
    /// <summary>
    /// BarredUntilUtc and BarredText are nullable together with their instant and wording.
    /// </summary>
    public DateTime? BarredUntilUtc { get; set; }
    public string? BarredText { get; set; }
    public LicenseApproverDto? Approver { get; set; }
}

/// <summary>One 5h/7d window decoration. Utilization is null when the window
/// was not reported for this account.</summary>
public sealed class LicenseWindowDto
{
    /// <summary>
    /// Level and the text fields default to empty strings, so an unreported window reads as empty
    /// text rather than null.
    /// </summary>
    public double? Utilization { get; set; }
    public string UtilizationText { get; set; } = "";
    public string Level { get; set; } = "";
    public DateTime? ResetsAtUtc { get; set; }
    public string ResetsText { get; set; } = "";
}

public sealed class LicenseSwitchTargetDto
{
    public string AccountEmail { get; set; } = "";
    /// <summary>
    /// CanChoose says whether the candidate may be picked. UnavailableText is nullable text beside
    /// it, and IsAutomaticChoice flags one candidate separately from that choice.
    /// </summary>
    public bool CanChoose { get; set; }
    public string? UnavailableText { get; set; }
    public bool IsAutomaticChoice { get; set; }
}

/// <summary>One host as the Licenses view renders it.</summary>
public sealed class LicenseMachineDto
{
    public string MachineId { get; set; } = "";
    public string MachineName { get; set; } = "";
    public string OsUser { get; set; } = "";
    public string Label { get; set; } = "";
    /// <summary>
    /// The active account appears both as an email and, with more detail, as the nullable Active
    /// holding. Spares is a list that starts empty.
    /// </summary>
    public string? ActiveAccountEmail { get; set; }
    public string Status { get; set; } = "";
    public string StatusText { get; set; } = "";
    public string? StatusDetail { get; set; }
    public string StatusTone { get; set; } = "";
    public bool IsStale { get; set; }
    public LicenseMachineHoldingDto? Active { get; set; }
    /// <summary>
    /// Nullable, so a host with no switch under way can leave it unset.
    /// </summary>
    public LicenseSwitchInProgressDto? SwitchInProgress { get; set; }
    public string LastReportText { get; set; } = "";
    public DateTime? LastReportAtUtc { get; set; }
    public List<LicenseMachineHoldingDto> Spares { get; set; } = [];
    /// <summary>
    /// HeldUntilUtc and HeldText are a nullable instant and its wording.
    /// </summary>
    public DateTime? HeldUntilUtc { get; set; }
    public string? HeldText { get; set; }
    /// <summary>
    /// Each Can flag below is paired with a string of text that defaults to empty.
    /// </summary>
    public bool CanAddSpare { get; set; }
    public string AddSpareText { get; set; } = "";
    public bool CanForget { get; set; }
    public string ForgetText { get; set; } = "";
    public bool CanListBrowserProfiles { get; set; }
    public string BrowserProfilesText { get; set; } = "";
    /// <summary>
    /// The Readiness and NextLicense groups are wholly nullable. By contrast, the ReadyForNext
    /// texts further down default to empty strings.
    /// </summary>
    public string? Readiness { get; set; }
    public string? ReadinessTargetAccountEmail { get; set; }
    public string? ReadinessText { get; set; }
    public string? ReadinessTone { get; set; }
    public string? NextLicenseState { get; set; }
    public string? NextLicenseText { get; set; }
    public string? NextLicenseTone { get; set; }

    public string? RecommendedAccountEmail { get; set; }
    public string? RecommendedSignInAction { get; set; }
    /// <summary>
    /// A three-state value: true, false, or null when no answer is set.
    /// </summary>
    public bool? ReadyForNext { get; set; }
    public string ReadyForNextText { get; set; } = "";
    public string ReadyForNextTone { get; set; } = "";
    public bool CanSwitchNow { get; set; }
    public string? SwitchNowText { get; set; }
    public string? SwitchNowTargetAccountEmail { get; set; }
    public List<LicenseSwitchTargetDto> SwitchTargets { get; set; } = [];
    public List<LicenseSignInInProgressDto> SignInsInProgress { get; set; } = [];
    /// <summary>
    /// Names the director this machine row belongs to; it is empty by default.
    /// </summary>
    public string DirectorId { get; set; } = "";
}

/// <summary>One account a host holds, active or spare.</summary>
public sealed class LicenseMachineHoldingDto
{
    /// <summary>
    /// The same shape serves active and spare holdings; IsActive tells them apart.
    /// </summary>
    public string AccountEmail { get; set; } = "";
    public bool IsActive { get; set; }
    public string RoleText { get; set; } = "";
    public DateTime? SignedInAtUtc { get; set; }
    public string SignedInText { get; set; } = "";
    /// <summary>
    /// The nullable expiry instant sits beside the ExpiryVerdict string and its composed text and
    /// tone.
    /// </summary>
    public DateTime? SignInExpiresAtUtc { get; set; }
    public string ExpiryVerdict { get; set; } = "";
    public string ExpiryText { get; set; } = "";
    public string ExpiryTone { get; set; } = "";
    /// <summary>
    /// The RenewalFailed instant, text and tone are all nullable, so a holding with no failed
    /// renewal leaves them null.
    /// </summary>
    public DateTime? RenewalFailedAtUtc { get; set; }
    public string? RenewalFailedText { get; set; }
    public string? RenewalFailedTone { get; set; }
    public bool IsReadingStale { get; set; }
    public string? ReadError { get; set; }
    public string? ReadErrorText { get; set; }
    /// <summary>
    /// CanRenewNow is paired with RenewNowText, which defaults to an empty string.
    /// </summary>
    public bool CanRenewNow { get; set; }
    public string RenewNowText { get; set; } = "";
}

/// <summary>A switch a host has in progress.</summary>
public sealed class LicenseSwitchInProgressDto
{
    /// <summary>
    /// SwitchId identifies one switch, and the From and To emails give its direction.
    /// </summary>
    public string SwitchId { get; set; } = "";
    public string FromAccountEmail { get; set; } = "";
    public string ToAccountEmail { get; set; } = "";
    public string Text { get; set; } = "";
}

/// <summary>
/// The operator's typed next-renewal date for one account.
/// </summary>
public sealed class LicenseRenewalDateRequest
{
    /// <summary>
    /// Nullable in the request, while the response's AccountEmail is a string that defaults to
    /// empty.
    /// </summary>
    public string? AccountEmail { get; set; }

    /// <summary>Null clears the stored value.</summary>
    public string? RenewsOn { get; set; }
}

public sealed class LicenseRenewalDateResponse
{
    public string AccountEmail { get; set; } = "";
    /// <summary>
    /// Echoes the stored date, which is null after a clear. RenewsText holds the composed wording.
    /// </summary>
    public string? RenewsOn { get; set; }
    public string RenewsText { get; set; } = "";
}

/// <summary>
/// One account as the forecast projects it.
/// </summary>
public sealed class LicenseAccountForecastDto
{
    public string AccountEmail { get; set; } = "";
    public bool IsInUse { get; set; }
    public bool IsStale { get; set; }
    public LicenseWindowForecastDto FiveHour { get; set; } = new();
    public LicenseWindowForecastDto SevenDay { get; set; } = new();
    /// <summary>
    /// The nullable limit instant sits beside always-present text. NextSwitchTargetAccountEmail and
    /// ProjectedWeekPercent are nullable as well.
    /// </summary>
    public DateTime? ExpectedAtLimitUtc { get; set; }
    public string ExpectedText { get; set; } = "";
    public string NextSwitchText { get; set; } = "";
    public string? NextSwitchTargetAccountEmail { get; set; }
    public double? ProjectedWeekPercent { get; set; }
    public List<LicenseForecastRowDto> Rows { get; set; } = [];
}

/// <summary>One 5h/7d window as the forecast projects it.</summary>
public sealed class LicenseWindowForecastDto
{
    public double? Utilization { get; set; }
    public string UtilizationText { get; set; } = "";
    public string Level { get; set; } = "";
    public DateTime? ResetsAtUtc { get; set; }
    public string ResetsText { get; set; } = "";
    /// <summary>
    /// Three nullable rate figures, with RateText as their wording. ExpectedAtLimitUtc and
    /// AverageAtLimitUtc are two nullable projected instants.
    /// </summary>
    public double? PercentPerHour { get; set; }
    public double? AveragePercentPerHour { get; set; }
    public double? RecentPercentPerHour { get; set; }
    public string RateText { get; set; } = "";
    public DateTime? ExpectedAtLimitUtc { get; set; }
    public DateTime? AverageAtLimitUtc { get; set; }
    public string ExpectedText { get; set; } = "";
}

/// <summary>One machine as the forecast projects it.</summary>
public sealed class LicenseMachineForecastDto
{
    public string MachineId { get; set; } = "";
    public string MachineName { get; set; } = "";
    public string OsUser { get; set; } = "";
    public string Label { get; set; } = "";
    public string? ActiveAccountEmail { get; set; }
    /// <summary>
    /// NextAccountEmail and ExpectedSwitchAtUtc are both nullable; Text is the composed line for
    /// the machine.
    /// </summary>
    public string? NextAccountEmail { get; set; }
    public DateTime? ExpectedSwitchAtUtc { get; set; }
    public string Text { get; set; } = "";
}

/// <summary>The next predicted switch.</summary>
public sealed class LicenseNextSwitchDto
{
    /// <summary>
    /// The switch instant is never null here, but TargetAccountEmail may be.
    /// </summary>
    public DateTime ExpectedAtUtc { get; set; }
    public string FromAccountEmail { get; set; } = "";
    public string? TargetAccountEmail { get; set; }
    public string Window { get; set; } = "";
    public string WindowText { get; set; } = "";
    public List<LicenseMachineRefDto> Machines { get; set; } = [];
}

/// <summary>
/// The director's Licenses-page forecast.
/// </summary>
public sealed class LicenseForecastResponse
{
    public DateTime AsOfUtc { get; set; }
    public bool IsEmpty { get; set; }
    public string? EmptyText { get; set; }
    /// <summary>
    /// NextSwitch is nullable, while NextSwitchText is always a string, so the text can stand in
    /// when no switch is set.
    /// </summary>
    public LicenseNextSwitchDto? NextSwitch { get; set; }
    public string NextSwitchText { get; set; } = "";
    public List<LicenseAccountForecastDto> Accounts { get; set; } = [];
    public List<LicenseMachineForecastDto> Machines { get; set; } = [];
    public LicenseOutlookDto Outlook { get; set; } = new();
}

/// <summary>The forecast's outlook: headline, tiles, rows and gaps on a shared time axis.</summary>
public sealed class LicenseOutlookDto
{
    public LicenseOutlookHeadlineDto Headline { get; set; } = new();
    /// <summary>
    /// The three tiles share one shape: an optional instant plus label, value, detail and tone
    /// strings.
    /// </summary>
    public LicenseOutlookTileDto RunsOut { get; set; } = new();
    public LicenseOutlookTileDto NextRoom { get; set; } = new();
    public LicenseOutlookTileDto NextRenewal { get; set; } = new();
    public List<LicenseOutlookRowDto> Rows { get; set; } = [];
    public List<LicenseOutlookGapDto> Gaps { get; set; } = [];
    public string LegendText { get; set; } = "";
    /// <summary>
    /// These two instants bound the shared axis on which row spans and gap StartUtc/EndUtc values
    /// are laid.
    /// </summary>
    public DateTime AxisStartUtc { get; set; }
    public DateTime AxisEndUtc { get; set; }
}

/// <summary>One tile's reading: an instant plus the composed words.</summary>
public sealed class LicenseOutlookTileDto
{
    /// <summary>
    /// Null when the tile has no instant; its strings still default to empty.
    /// </summary>
    public DateTime? AtUtc { get; set; }
    public string Label { get; set; } = "";
    public string ValueText { get; set; } = "";
    public string DetailText { get; set; } = "";
    public string Tone { get; set; } = "";
}

/// <summary>One account's row: its spans plus its marks.</summary>
public sealed class LicenseOutlookRowDto
{
    public string AccountEmail { get; set; } = "";
    public List<LicenseOutlookSpanDto> Spans { get; set; } = [];
    public List<LicenseOutlookMarkDto> Marks { get; set; } = [];
}

/// <summary>One mark on a row.</summary>
public sealed class LicenseOutlookMarkDto
{
    /// <summary>ISO calendar day.</summary>
    public string RenewsOn { get; set; } = "";
    /// <summary>
    /// Text is the composed wording shown for the mark's RenewsOn day.
    /// </summary>
    public string Text { get; set; } = "";
}

/// <summary>One switch gap on the axis.</summary>
public sealed class LicenseOutlookGapDto
{
    /// <summary>
    /// A gap is a start and end instant on the outlook axis, plus its text.
    /// </summary>
    public DateTime StartUtc { get; set; }
    public DateTime EndUtc { get; set; }
    public string Text { get; set; } = "";
}

/// <summary>An account's sign-in expiry.</summary>
public sealed class LicenseAccountSignInExpiryDto { }

/// <summary>An account's extra usage.</summary>
public sealed class LicenseExtraUsageDto { }

/// <summary>One row of the licence forecast.</summary>
public sealed class LicenseForecastRowDto { }

/// <summary>The outlook's headline.</summary>
public sealed class LicenseOutlookHeadlineDto { }

/// <summary>One span of an outlook row.</summary>
public sealed class LicenseOutlookSpanDto { }

/// <summary>One licence to-do.</summary>
public sealed class LicenseTodoDto { }

/// <summary>The licence verdict.</summary>
public sealed class LicenseVerdictDto { }

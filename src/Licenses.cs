/*
 * Names the fixed wire words and gateway routes of the licence features as string constants,
 * grouped by the field or endpoint they serve. The groups cover account, machine and approver
 * statuses, outcomes, refusal and reason codes, display tones and route paths. Every value is
 * lowercase, with hyphens between words, and every route starts with /gateway/licenses. Several
 * words recur across groups, so a value can only be read against the group its field belongs to.
 * Because these are const fields, other assemblies bake the values in at compile time, so changing
 * one means rebuilding them too.
 */
namespace CcDirector.Gateway.Contracts;

/// <summary>Statuses of a licence account.</summary>
public static class LicenseAccountStatuses
{
    /// <summary>
    /// Same string as LicenseCoverageCellStates.NotHeld, so compare against this constant only on
    /// an account-status field, or a cell state would match too.
    /// </summary>
    public const string NotHeld = "not-held";
    /// <summary>
    /// Same word as LicenseReadErrors.NoPaidPlan, so an account status and a read error can carry
    /// one identical string.
    /// </summary>
    public const string NoPaidPlan = "no-paid-plan";
    public const string SignInNeeded = "sign-in-needed";
    public const string Stale = "stale";
    /// <summary>
    /// at-limit is also a LicenseOutlookSpanKinds and a LicenseWindowLevels value.
    /// </summary>
    public const string AtLimit = "at-limit";
    public const string SignInExpiresSoon = "sign-in-expires-soon";
    /// <summary>
    /// in-use also names a coverage cell state and a licence role: three distinct fields holding
    /// equal strings.
    /// </summary>
    public const string InUse = "in-use";
    public const string HasRoom = "has-room";
    public const string UseNotKnown = "use-not-known";
}

/// <summary>Outcomes of a licence approval.</summary>
public static class LicenseApprovalOutcomes
{
    public const string Approved = "approved";
    public const string Refused = "refused";
}

/// <summary>Outcomes of an approver check.</summary>
public static class LicenseApproverCheckOutcomes
{
    /// <summary>
    /// registered is also LicenseApproverSources.Registered, where it names where an approver comes
    /// from rather than a check outcome.
    /// </summary>
    public const string Registered = "registered";
    public const string HealthUpdated = "health-updated";
    public const string NothingToStore = "nothing-to-store";
    /// <summary>
    /// refused is shared with LicenseApprovalOutcomes and LicenseCoverageCellStates.
    /// </summary>
    public const string Refused = "refused";
}

/// <summary>Why an approver was refused.</summary>
public static class LicenseApproverRefusals
{
    /// <summary>
    /// Nine refusal codes follow, each a distinct string, so a switch over them needs one case per
    /// constant plus a default for any word not listed.
    /// </summary>
    public const string NotTheReportingDirector = "not-the-reporting-director";
    public const string InvalidRow = "invalid-row";
    public const string AccountNotHeld = "account-not-held";
    public const string NotOffered = "not-offered";
    public const string OwnerSet = "owner-set";
    public const string OwnerRemoved = "owner-removed";
    public const string HealthyIncumbent = "healthy-incumbent";
    public const string RecordNamesAnotherApprover = "record-names-another-approver";
    public const string TooManyApprovers = "too-many-approvers";
}

/// <summary>Where an approver comes from.</summary>
public static class LicenseApproverSources
{
    public const string Owner = "owner";
    public const string Registered = "registered";
}

/// <summary>Statuses of an approver.</summary>
public static class LicenseApproverStatuses
{
    public const string Ready = "ready";
    public const string CannotApprove = "cannot-approve";
    public const string NotConnected = "not-connected";
    public const string NeverReported = "never-reported";
}

/// <summary>States of a coverage cell.</summary>
public static class LicenseCoverageCellStates
{
    public const string InUse = "in-use";
    public const string Held = "held";
    public const string Ending = "ending";
    public const string NotHeld = "not-held";
    public const string Refused = "refused";
}

/// <summary>States of extra usage.</summary>
public static class LicenseExtraUsageStates
{
    public const string On = "on";
    public const string Off = "off";
    public const string NotKnown = "not-known";
}

/// <summary>Route of the licence fire drill.</summary>
public static class LicenseFireDrillRoutes
{
    /// <summary>
    /// Extends the prefix held bare in LicenseRoutes.Overview. Each route class repeats that prefix
    /// literally rather than building it from a shared constant.
    /// </summary>
    public const string FireDrill = "/gateway/licenses/fire-drill";
}

/// <summary>Statuses of a machine using licences.</summary>
public static class LicenseMachineStatuses
{
    public const string ReportRefused = "report-refused";
    /// <summary>
    /// Same word as LicenseTodoKinds.NotReporting.
    /// </summary>
    public const string NotReporting = "not-reporting";
    public const string Switching = "switching";
    public const string CannotSwitch = "cannot-switch";
    public const string SignedOut = "signed-out";
    public const string Reporting = "reporting";
}

/// <summary>Kinds of span in the licence outlook.</summary>
public static class LicenseOutlookSpanKinds
{
    public const string Room = "room";
    public const string Forecast = "forecast";
    public const string AtLimit = "at-limit";
    public const string Unknown = "unknown";
}

/// <summary>Route of the licence plan.</summary>
public static class LicensePlanRoutes
{
    public const string Plan = "/gateway/licenses/plan";
}

/// <summary>Errors of a licence read.</summary>
public static class LicenseReadErrors
{
    public const string Unauthorized = "unauthorized";
    public const string RefreshFailed = "refresh-failed";
    public const string RateLimited = "rate-limited";
    public const string Network = "network";
    public const string UnexpectedAnswer = "unexpected-answer";
    public const string StoreUnreadable = "store-unreadable";
    public const string NoPaidPlan = "no-paid-plan";
}

/// <summary>Readiness states.</summary>
public static class LicenseReadinessStates
{
    public const string Ready = "ready";
    public const string NotReady = "not-ready";
    public const string NoRoom = "no-room";
}

/// <summary>What triggered a licence report.</summary>
public static class LicenseReportTriggers
{
    public const string Interval = "interval";
    public const string Changed = "changed";
    public const string AfterSwitch = "after-switch";
    public const string Connected = "connected";
}

/// <summary>Roles of a licence.</summary>
public static class LicenseRoles
{
    public const string InUse = "in-use";
    public const string Next = "next";
    public const string Resting = "resting";
}

/// <summary>Licence routes.</summary>
public static class LicenseRoutes
{
    /// <summary>
    /// The bare prefix itself. Every other licence route in this file begins with this exact text
    /// followed by a slash.
    /// </summary>
    public const string Overview = "/gateway/licenses";
    public const string Forecast = "/gateway/licenses/forecast";
    public const string Log = "/gateway/licenses/log";
    /// <summary>
    /// Differs from LicenseSignInRoutes.Renew, which ends in /sign-ins/renew.
    /// </summary>
    public const string AccountRenewal = "/gateway/licenses/accounts/renewal";
    /// <summary>
    /// Distinct from MachineSwitchNow, which sits under /machines/. The two paths share their last
    /// segment, so matching by suffix alone would confuse them.
    /// </summary>
    public const string SwitchNow = "/gateway/licenses/switch-now";
    public const string Alarms = "/gateway/licenses/alarms";
    public const string ForgetMachine = "/gateway/licenses/machines/forget";
    public const string MachineSwitchNow = "/gateway/licenses/machines/switch-now";
}

/// <summary>Outcomes of a sign-in.</summary>
public static class LicenseSignInOutcomes
{
    public const string Added = "added";
    public const string Renewed = "renewed";
    /// <summary>
    /// failed is also a LicenseSwitchOutcomes word.
    /// </summary>
    public const string Failed = "failed";
}

/// <summary>Sign-in routes.</summary>
public static class LicenseSignInRoutes
{
    /// <summary>
    /// Ends in approvers, the same word LicenseTodoOpens.Approvers carries, but that constant is a
    /// bare word, not a route.
    /// </summary>
    public const string Approvers = "/gateway/licenses/approvers";
    public const string AddSpare = "/gateway/licenses/sign-ins/add-spare";
    public const string Renew = "/gateway/licenses/sign-ins/renew";
}

/// <summary>Outcomes of a licence switch.</summary>
public static class LicenseSwitchOutcomes
{
    public const string Switched = "switched";
    public const string AlreadyActive = "already-active";
    public const string Failed = "failed";
}

/// <summary>Reason codes of a licence switch.</summary>
public static class LicenseSwitchReasonCodes
{
    public const string NotKeyHolder = "not-key-holder";
    public const string SwitchInProgress = "switch-in-progress";
    public const string Expired = "expired";
    public const string ActiveAccountChanged = "active-account-changed";
    public const string SpareNotHeld = "spare-not-held";
    public const string SpareNotUsable = "spare-not-usable";
    /// <summary>
    /// The two exchange-failed codes differ only in their last word, so a prefix match on
    /// exchange-failed takes in both.
    /// </summary>
    public const string ExchangeFailedRestored = "exchange-failed-restored";
    public const string ExchangeFailedUnknown = "exchange-failed-unknown";
    public const string VerifyFailed = "verify-failed";
}

/// <summary>Why a licence switch happened.</summary>
public static class LicenseSwitchReasons
{
    public const string Threshold = "threshold";
    public const string Manual = "manual";
}

/// <summary>Route of the test usage.</summary>
public static class LicenseTestUsageRoutes
{
    public const string TestUsage = "/gateway/licenses/test-usage";
}

/// <summary>Kinds of licence to-do.</summary>
public static class LicenseTodoKinds
{
    /// <summary>
    /// Singular approver, while LicenseTodoOpens.Approvers is the plural approvers; that one letter
    /// is all that keeps the two apart.
    /// </summary>
    public const string Approver = "approver";
    public const string RenewalFailed = "renewal-failed";
    public const string NotReporting = "not-reporting";
}

/// <summary>What a licence to-do opens.</summary>
public static class LicenseTodoOpens
{
    public const string Approvers = "approvers";
    public const string Machine = "machine";
}

/// <summary>Tones of a licence display.</summary>
public static class LicenseTones
{
    public const string Good = "good";
    public const string Warning = "warning";
    public const string Bad = "bad";
    public const string Neutral = "neutral";
}

/// <summary>Usage routes.</summary>
public static class LicenseUsageRoutes
{
    public const string Usage = "/gateway/licenses/usage";
    /// <summary>
    /// Sits under /accounts/ like LicenseRoutes.AccountRenewal, though it is held in a different
    /// class.
    /// </summary>
    public const string AccountPrice = "/gateway/licenses/accounts/price";
}

/// <summary>States of a licence verdict.</summary>
public static class LicenseVerdictStates
{
    public const string Covered = "covered";
    /// <summary>
    /// not-ready is shared with LicenseReadinessStates.NotReady.
    /// </summary>
    public const string NotReady = "not-ready";
}

/// <summary>Levels of a usage window.</summary>
public static class LicenseWindowLevels
{
    public const string Normal = "normal";
    /// <summary>
    /// at-limit and stale in this list reuse account-status words.
    /// </summary>
    public const string AtLimit = "at-limit";
    public const string ResetSince = "reset-since";
    public const string NotKnown = "not-known";
    public const string Stale = "stale";
}

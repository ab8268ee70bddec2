using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CcDirector.Gateway.Contracts
{
    /// <summary>
    /// WHEN a machine lets an account go off watch and bring in the next — and never before
    /// (§4.2). The day's books seal the order, the gateway works the clock.
    /// </summary>
    public sealed class LicenseSwitchRequest
    {
        /// <summary>
        /// Must match LicenseContract.SwitchIdShape, 32 lowercase hex characters.
        /// </summary>
        public string   SwitchId                { get; set; } = "";
        public string   TargetAccountEmail      { get; set; } = "";
        /// <summary>
        /// The machine refuses, or reports stale, when its active account is not this one, so two
        /// racing requests cannot both switch.
        /// </summary>
        public string   ExpectedActiveAccountEmail { get; set; } = "";
        public string   Reason                  { get; set; } = "";
        public DateTime RequestedAtUtc          { get; set; }
        /// <summary>
        /// After this the machine must not act. It is normally RequestedAtUtc plus SwitchNotAfter.
        /// </summary>
        public DateTime NotAfterUtc             { get; set; }
    }

    /// <summary>The machine's report of an attempt it was asked to make — and how it went.</summary>
    public sealed class LicenseSwitchResult
    {
        // --- Web surface (§4.6) ---

        public string              SwitchId                  { get; set; } = "";
        /// <summary>
        /// "switched" | "refused" | "stale" | "failed" — FROZEN: the machine already ships
        /// with these words, and the dashboard and the shared log renderer key on them.
        /// </summary>
        public string              Outcome                   { get; set; } = "";
        /// <summary>
        /// The machine's own classification, alongside the ORIGINAL free-text Message
        /// (which stays — it's what the daily log already shows). Open strings, so a
        /// machine built later can invent codes without breaking this one.
        /// </summary>
        public string?             ReasonCode                { get; set; }
        public string?             Message                   { get; set; }
        /// <summary>
        /// Empty strings when the machine had no active account on that side of the attempt.
        /// </summary>
        public string              PreviousActiveAccountEmail { get; set; } = "";
        public string              ActiveAccountEmailAfter   { get; set; } = "";
        /// <summary>
        /// True only once a usage read after the switch saw the new account active.
        /// </summary>
        public bool                VerifiedByUsageRead       { get; set; }
        public DateTime            StartedAtUtc              { get; set; }
        /// <summary>
        /// Taken from the machine's clock; a gap from the gateway above ClockSkewLoggedAbove gets
        /// logged.
        /// </summary>
        public DateTime            FinishedAtUtc             { get; set; }
        /// <summary>
        /// How long the exchange with the tool took, in milliseconds.
        /// </summary>
        public int                 ExchangeMilliseconds      { get; set; }
        /// <summary>
        /// True when the machine answered from an earlier result for the same SwitchId instead of
        /// switching again, so a resend never switches twice.
        /// </summary>
        public bool                Replayed                  { get; set; }
    }

    // --- The online weeks (§9) ---

    /// <summary>
    /// A machine says the login page is open in its browser and asks another machine that is
    /// already signed in to approve it (§4.5.2).
    /// </summary>
    public sealed class LicenseApprovalRequest
    {
        /// <summary>
        /// Must match SignInIdShape, the same form as a switch id.
        /// </summary>
        public string   SignInId      { get; set; } = "";
        public string   AccountEmail  { get; set; } = "";
        /// <summary>The page to approve (§13.3) — not a secret.</summary>
        public string   AuthorizeUrl  { get; set; } = "";
        /// <summary>Until when an approval given now would still answer this page.</summary>
        public DateTime NotAfterUtc   { get; set; }
    }

    public sealed class LicenseApproveRequest
    {
        public string   SignInId           { get; set; } = "";
        public string   AccountEmail       { get; set; } = "";
        public string   AuthorizeUrl       { get; set; } = "";
        /// <summary>
        /// The browser profile on the approving machine that holds the signed-in session.
        /// </summary>
        public string   BrowserProfile     { get; set; } = "";
        /// <summary>One envelope to the asking machine's public key (§5) — opaque here.</summary>
        public string   SealToRecipient    { get; set; } = "";
        /// <summary>
        /// Copied from the approval request; the approver must not act after it.
        /// </summary>
        public DateTime NotAfterUtc        { get; set; }
    }

    public sealed class LicenseApprovalResult
    {
        public string  SignInId          { get; set; } = "";
        /// <summary>approved | declined | unavailable | failed — FROZEN, like the switch's.</summary>
        public string  Outcome           { get; set; } = "";
        /// <summary>
        /// An open string like the switch's codes. Readers must tolerate words they do not know.
        /// </summary>
        public string? ReasonCode        { get; set; }
        public string? Message           { get; set; }
        /// <summary>One envelope to the RECIPIENT's public key (§5) — opaque here. Null unless approved.</summary>
        public string? SealedApproval    { get; set; }
    }

    /// <summary>
    /// The user asked this machine to put an account on (§5.3) — the gateway finds a machine
    /// that is signed in, that machine approves, and this machine receives the approval.
    /// </summary>
    public sealed class LicenseSignInRequest
    {
        public string   SignInId      { get; set; } = "";
        public string   AccountEmail  { get; set; } = "";
        /// <summary>
        /// One of LicenseSignInReasons, checked with IsKnown.
        /// </summary>
        public string   Reason        { get; set; } = "";
        /// <summary>Until when the waiting machine still wants this sign-in (§13.2).</summary>
        public DateTime NotAfterUtc   { get; set; }
    }

    /// <summary>
    /// Why a sign-in was asked for.
    /// </summary>
    public static class LicenseSignInReasons
    {
        /// <summary>The user asked for this account on this machine.</summary>
        public const string Manual          = "manual";
        /// <summary>Renewal work asked for one account's ordinary login.</summary>
        public const string Renewal         = "renewal";
        /// <summary>
        /// The two automatic reasons are the ones IsAutomatic accepts; every other reason counts as
        /// user-driven.
        /// </summary>
        public const string AutomaticSpare  = "auto-spare";
        public const string AutomaticRenewal = "auto-renewal";

        /// <summary>
        /// Ordinal and case-sensitive; null gives false from all three checks.
        /// </summary>
        public static bool IsKnown(string? reason) =>
            reason == Manual || reason == Renewal || reason == AutomaticSpare || reason == AutomaticRenewal;

        public static bool IsRenewal(string? reason) =>
            reason == Renewal || reason == AutomaticRenewal;

        public static bool IsAutomatic(string? reason) =>
            reason == AutomaticSpare || reason == AutomaticRenewal;
    }

    public sealed class LicenseSignInResult
    {
        public string   SignInId            { get; set; } = "";
        /// <summary>
        /// "signed-in" is the only outcome that fills SignedInAtUtc.
        /// </summary>
        public string   Outcome             { get; set; } = "";
        public string?  ReasonCode          { get; set; }
        public string?  Message             { get; set; }
        /// <summary>When the signed-in account's connection was written on this machine (§3.1) — null unless Outcome == "signed-in".</summary>
        public DateTime? SignedInAtUtc      { get; set; }
        /// <summary>The machine's arithmetic for the refresh token's end — value + the grant lifetime carried at sign-in.</summary>
        public DateTime? SignInExpiresAtUtc { get; set; }
        public DateTime  FinishedAtUtc      { get; set; }
        /// <summary>
        /// Same meaning as on LicenseSwitchResult: the answer was repeated for the same SignInId.
        /// </summary>
        public bool      Replayed           { get; set; }
    }

    /// <summary>
    /// Why a renewal attempt did not put the account back on watch — ALWAYS one word.
    /// </summary>
    public static class LicenseRenewalErrors
    {
        public const string LoginFailed           = "login-failed";
        public const string ApprovalFailed        = "approval-failed";
        public const string WrongAccount          = "wrong-account";
        public const string BrowserNotSignedIn    = "browser-not-signed-in";
        public const string NeedsFreshSignIn      = "needs-fresh-sign-in";
        public const string NoApprover            = "no-approver";
        public const string ApproverOffline       = "approver-offline";
        public const string Expired               = "expired";
        public const string StoreRefused          = "store-refused";

        /// <summary>
        /// Ordinal; a word outside this set comes from a newer agent and still needs displaying.
        /// </summary>
        public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
        {
            LoginFailed,
            ApprovalFailed,
            WrongAccount,
            BrowserNotSignedIn,
            NeedsFreshSignIn,
            NoApprover,
            ApproverOffline,
            Expired,
            StoreRefused,
        };
    }

    public static class LicenseCannotSwitchReasons
    {
        public const string ToolMissing    = "tool-missing";
        public const string SwitchingOff   = "switching-off";

        /// <summary>
        /// The reasons that can sit in LicenseUsageReport.CannotSwitchReason.
        /// </summary>
        public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
        {
            ToolMissing,
            SwitchingOff,
        };
    }

    /// <summary>Constants every reader and writer of the envelope agrees on.</summary>
    public static class LicenseContract
    {
        // --- Online commands (§4.2) ---

        public const string PushUsageHubMethod        = "PushLicenseUsage";
        /// <summary>
        /// Verbs and hub-method names are matched as exact strings on both ends, so renaming one
        /// breaks older machines.
        /// </summary>
        public const string SwitchVerb                = "license-switch";
        public const string RequestApprovalHubMethod  = "RequestLicenseApproval";
        public const string ApproveVerb               = "license-approve";
        public const string ApprovalResultVerb        = "license-approval-result";
        public const string SignInVerb                = "license-sign-in";
        /// <summary>
        /// The purpose string the approval envelope is bound to; sealer and opener must agree on
        /// it.
        /// </summary>
        public const string ApprovalSealPurpose       = "license-approval";

        /// <summary>A Guid in "N" form: 32 lowercase hex.</summary>
        public static readonly Regex SwitchIdShape                = new Regex("^[0-9a-f]{32}\\z", RegexOptions.CultureInvariant);

        /// <summary>
        /// Heartbeat for the active account. The 6-minute stale limits below leave room for three
        /// missed beats.
        /// </summary>
        public static readonly TimeSpan ReportInterval            = TimeSpan.FromMinutes(2);

        /// <summary>
        /// Spares are read less often, so SpareHoldingStaleAfter is 30 minutes, three spare reads.
        /// </summary>
        public static readonly TimeSpan SpareReadInterval         = TimeSpan.FromMinutes(10);

        /// <summary>
        /// A usage report is older than this → the dashboard shows "last seen". Slack over the
        /// machine's own 2-minute post (§4.6).
        /// </summary>
        public static readonly TimeSpan ActiveHoldingStaleAfter = TimeSpan.FromMinutes(6);

        /// <summary>
        /// A spare connection's usage older than this → last seen.
        /// </summary>
        public static readonly TimeSpan SpareHoldingStaleAfter = TimeSpan.FromMinutes(30);

        /// <summary>
        /// A machine with no report for this long is dropped from the dashboard. A healthy
        /// machine reports every 2 minutes; three missed beats is "gone", not "quiet".
        /// </summary>
        public static readonly TimeSpan MachineStaleAfter = TimeSpan.FromMinutes(6);

        /// <summary>
        /// How long a switch request is allowed to matter.
        /// </summary>
        public static readonly TimeSpan SwitchCommandTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// The stale flag's own expiry. A request older than this no longer says what the user wants (§4.2, §13).
        /// </summary>
        public static readonly TimeSpan SwitchNotAfter = TimeSpan.FromMinutes(10);

        /// <summary>
        /// How long finished results are kept, long enough for a replay to find the earlier answer.
        /// </summary>
        public static readonly TimeSpan SwitchResultRetention     = TimeSpan.FromHours(24);


        /// <summary>
        /// A switch records a machine clock this far AHEAD of the gateway rather than letting
        /// a bad clock go quiet (§4.2, §13.2).
        /// </summary>
        public static readonly TimeSpan ClockSkewLoggedAbove      = TimeSpan.FromMinutes(2);

        // --- Spare sign-in (§13.2) ---

        public static readonly TimeSpan SignInExpiryWarning       = TimeSpan.FromDays(3);

        /// <summary>
        /// Slack given to the computed end time. It is an estimate built from the lifetime the
        /// machine assumed.
        /// </summary>
        public static readonly TimeSpan SignInEndTolerance        = TimeSpan.FromHours(1);

        // --- The SPARE SIGN-IN pass (§13.1) ---
        // A sign-in id has the same shape as a switch id: Guid "N", 32-char lowercase hex.

        public static readonly Regex SignInIdShape                = SwitchIdShape;

        /// <summary>One per UTC day.</summary>
        public static readonly TimeSpan RenewalRunInterval        = TimeSpan.FromDays(1);

        /// <summary>
        /// The longest deadline here, because a sign-in waits on approval (3 min) plus finishing
        /// (90 s), which is 4.5 minutes.
        /// </summary>
        public static readonly TimeSpan SignInCommandTimeout      = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Must be longer than ApproveToolTimeout (150 s), so the tool's own deadline fires first.
        /// </summary>
        public static readonly TimeSpan ApproveCommandTimeout     = TimeSpan.FromMinutes(3);

        /// <summary>
        /// Hard ceiling on one ATTEMPT at approving, which covers BOTH tool invocations the
        /// attempt makes — the matching and the approval. A deadline because a browser that is
        /// not actually there leaves the automation waiting forever.
        /// </summary>
        public static readonly TimeSpan ApproveToolTimeout        = TimeSpan.FromSeconds(150);

        /// <summary>
        /// How long the asking machine waits for an approval to come back. It equals
        /// ApproveCommandTimeout.
        /// </summary>
        public static readonly TimeSpan SignInApprovalWait        = TimeSpan.FromMinutes(3);

        public static readonly TimeSpan SignInFinishAllowance     = TimeSpan.FromSeconds(90);

        public static readonly TimeSpan ApprovalResultCommandTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// The stale flag's own expiry — the requester's wait measured FROM THE READ (§4.2's
        /// rule), not from the press.
        /// </summary>
        public static readonly TimeSpan SignInNotAfter            = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Matches SwitchResultRetention, so replays of both kinds can be answered for the same
        /// span.
        /// </summary>
        public static readonly TimeSpan SignInResultRetention     = TimeSpan.FromHours(24);

    }
}

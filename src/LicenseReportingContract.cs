using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    public sealed class LicenseUsageReport
    {
        // --- Web surface (§4.6) ---

        /// <summary>When the client pushed this report — the Usage events use it as their at.</summary>
        public DateTime                   SentAtUtc          { get; set; }
        /// <summary>The id of THIS machine's own switch request in flight, if any — a flag, not an event.</summary>
        public string?                    SwitchInProgressId { get; set; }

        /// <summary>
        /// An account found in use here that no active sign-in accounts for — the machine healed it.
        /// </summary>
        public LicenseHandSwitch?         SwitchedByHand     { get; set; }

        // --- The switch permission now, with its one reason (§13.1) ---

        /// <summary>
        /// False when this machine cannot switch. The dashboard marks the row; the tray greys its verbs.
        /// </summary>
        public bool?                      CanSwitch          { get; set; }
        /// <summary>
        /// One of LicenseCannotSwitchReasons.All while CanSwitch is false. The set is open, so an
        /// unknown word must still be displayed.
        /// </summary>
        public string?                    CannotSwitchReason { get; set; }

        /// <summary>
        /// Sign-ins the machine TRIED and did not keep — the log's "changes not kept" list.
        /// </summary>
        public List<LicenseSignInNotKept>? SignInsNotKept    { get; set; }

        public string                     MachineName        { get; set; } = "";
        public string                     OsUser             { get; set; } = "";
        public List<LicenseHolding>       Holdings           { get; set; } = new List<LicenseHolding>();
        /// <summary>
        /// What made the client send this report. It is free text to the gateway.
        /// </summary>
        public string                     Trigger            { get; set; } = "";
    }

    /// <summary>One sign-in the machine tried and did not keep — what the log shows.</summary>
    public sealed class LicenseSignInNotKept
    {
        public string AccountEmail { get; set; } = "";
        /// <summary>`spare-folder-holds-another-sign-in` is today's only known reason; `not-known` is the fallback.</summary>
        public string Reason       { get; set; } = "";
    }

    /// <summary>
    /// The only reasons a sign-in is not kept — open like the switch result's codes, because
    /// a machine on newer software may say one this side has not heard of.
    /// </summary>
    public static class LicenseNotKeptReasons
    {
        public const string SpareFolderHoldsAnotherSignIn = "spare-folder-holds-another-sign-in";
        public const string NotKnown                      = "not-known";

        /// <summary>
        /// Ordinal, so the comparison is case-sensitive: "Not-Known" is not a member.
        /// </summary>
        public static readonly IReadOnlySet<string> All = new HashSet<string>(StringComparer.Ordinal)
        {
            SpareFolderHoldsAnotherSignIn,
            NotKnown,
        };
    }

    /// <summary>An account that was found in use that no active sign-in accounts for — the machine healed it.</summary>
    public sealed class LicenseHandSwitch
    {
        public string   AccountEmail { get; set; } = "";
        public DateTime HealedAtUtc  { get; set; }
    }

    /// <summary>
    /// One connection's figures. Utilization is a PERCENTAGE (62 means 62%, not 0.62) —
    /// copied through exactly as the API gave it, no scaling on either side.
    /// </summary>
    public sealed class LicenseHolding
    {
        /// <summary>
        /// IsActive is the machine's own judgment of which connection is live.
        /// </summary>
        public string            AccountEmail { get; set; } = "";
        /// <summary>
        /// At most one holding should be active, but because this is the machine's own judgment,
        /// readers must cope with none or several.
        /// </summary>
        public bool              IsActive     { get; set; }
        /// <summary>The account's subscription tier (e.g. "max", "pro"). Null when unreported.</summary>
        public string?           Plan         { get; set; }
        /// <summary>The rate-limit tier. Null when unreported.</summary>
        public string?           RateLimitTier { get; set; }
        /// <summary>
        /// Null when that window was not read; it is not the same as 0% used.
        /// </summary>
        public LicenseWindow?    FiveHour     { get; set; }
        public LicenseWindow?    SevenDay     { get; set; }
        public LicenseExtraUsage? ExtraUsage  { get; set; }
        /// <summary>Null when this connection has never been read.</summary>
        public DateTime?         ReadAtUtc    { get; set; }
        /// <summary>
        /// "access-denied" | "throttled" | "not-signed-in" | "read-failed" —
        /// a CLASSIFICATION, so the client's repair recipe matches the fault. Null when the last read worked.
        /// </summary>
        public string?           ReadError    { get; set; }
        /// <summary>
        /// The agent's own words about a read failure — the numbers behind the classification
        /// ("401: authentication_error", "429 (attempt 3): rate_limit_error", "curl exit 28").
        /// Null when the last read worked.
        /// </summary>
        public string?           ReadErrorDetail { get; set; }

        // --- Refresh-token expiry (§13) — absence means "unknown" ---

        /// <summary>When this account signed in on THIS machine (what the machine records). Null = unknown.</summary>
        public DateTime?         SignedInAtUtc { get; set; }
        /// <summary>SignedInAtUtc + the grant lifetime the machine used at sign-in time. Null = unknown.</summary>
        public DateTime?         SignInExpiresAtUtc { get; set; }
        /// <summary>When the agent's renewal attempt for this account last failed. Null = it has not.</summary>
        public DateTime?         RenewalFailedAtUtc { get; set; }
        /// <summary>The renewal agent's one-word classification of that failure.</summary>
        public string?           RenewalError { get; set; }
        /// <summary>
        /// Free text that pairs with RenewalError; null when RenewalFailedAtUtc is null.
        /// </summary>
        public string?           RenewalErrorDetail { get; set; }
    }

    /// <summary>One of the two usage windows.</summary>
    public sealed class LicenseWindow
    {
        /// <summary>Percentage used, 0 to 100 (not 0.62).</summary>
        public double    Utilization { get; set; }
        /// <summary>
        /// Null when the API gave no reset time.
        /// </summary>
        public DateTime? ResetsAtUtc { get; set; }
    }

    /// <summary>
    /// The API's extra-usage block, copied through as-is. IsEnabled is null when the API
    /// left commentary where its boolean was. Utilization is a percentage, like the windows.
    /// </summary>
    public sealed class LicenseExtraUsage
    {
        /// <summary>
        /// A tri-state value: true, false, or null when the API's value was not a boolean.
        /// </summary>
        public bool?   IsEnabled   { get; set; }
        public double? Utilization { get; set; }
    }
}

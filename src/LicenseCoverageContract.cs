using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    /// <summary>
    /// Shared thresholds, so the gateway and the dashboard count "coming up short" the same way.
    /// </summary>
    public static class LicenseCoverageRules
    {
        /// <summary>How far ahead of "now" counts as coming up short.</summary>
        public static readonly TimeSpan EndingWithin = TimeSpan.FromDays(5);
    }

    /// <summary>
    /// How the team's days are covered — which account each machine is running on over the
    /// coming days, with the GAPS where someone needs bringing in. Computed at the GATEWAY.
    /// </summary>
    public sealed class LicenseCoverageDto
    {
        public string Text     { get; set; } = "";
        public string Tone     { get; set; } = "";
        /// <summary>
        /// The total over every row; each row carries its own GapCount as well.
        /// </summary>
        public int    GapCount { get; set; }

        /// <summary>
        /// The account rows offered by the filter's custom list — the SAME set and order as
        /// the subscriptions card, so the two surfaces' filters agree.
        /// </summary>
        public List<LicenseCoverageAccountDto> Accounts { get; set; } = new List<LicenseCoverageAccountDto>();

        /// <summary>
        /// One row per machine.
        /// </summary>
        public List<LicenseCoverageRowDto> Rows { get; set; } = new List<LicenseCoverageRowDto>();
    }

    /// <summary>One filter row — the account and its "what plan it is on" gloss.</summary>
    public sealed class LicenseCoverageAccountDto
    {
        public string AccountEmail { get; set; } = "";
        public string PlanText     { get; set; } = "";
    }

    public sealed class LicenseCoverageRowDto
    {
        /// <summary>
        /// The account in use right now, or null when its usage is unread.
        /// </summary>
        public string?    ActiveAccountEmail { get; set; }
        /// <summary>
        /// How many of this row's Cells have IsGap set.
        /// </summary>
        public int        GapCount           { get; set; }
        public LicenseMachineRefDto Machine  { get; set; } = new LicenseMachineRefDto();
        /// <summary>"2 days to cover" / "covered all week".</summary>
        public string     Text               { get; set; } = "";
        public string     Tone               { get; set; } = "";
        /// <summary>
        /// One cell per day covered, in day order.
        /// </summary>
        public List<LicenseCoverageCellDto> Cells { get; set; } = new List<LicenseCoverageCellDto>();
    }

    public sealed class LicenseCoverageCellDto
    {
        /// <summary>
        /// When IsGap is true, the day has no account to cover it and someone needs bringing in.
        /// </summary>
        public bool   IsGap        { get; set; }
        public string AccountEmail { get; set; } = "";
        /// <summary>active | spare | licence-unknown | superseded | inactive | lost</summary>
        public string State        { get; set; } = "";
        public string Text         { get; set; } = "";
        public string Tone         { get; set; } = "";
    }
}

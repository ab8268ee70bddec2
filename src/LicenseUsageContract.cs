using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    public sealed class LicensePlanResponse
    {
        public DateTime                     AsOfUtc            { get; set; }
        /// <summary>False when the account in focus is nobody's stored usage session —
        /// EmptyText is then the ONE sentence the card shows.</summary>
        public bool                         AccountInUse         { get; set; }
        /// <summary>The account the facts below are about — the usage advisor is per account.</summary>
        public string?                      AccountEmail       { get; set; }
        public string?                      EmptyText          { get; set; }
        public List<LicensePlanTargetDto>   Targets            { get; set; } = new List<LicensePlanTargetDto>();
        /// <summary>
        /// TargetId is one of the Targets' Id values. It says which target the figures below are
        /// worked against.
        /// </summary>
        public string                       TargetId           { get; set; } = "";
        public string                       TargetText         { get; set; } = "";
        public DateTime?                    TargetAtUtc        { get; set; }
        public double?                      WeekUsedPercent    { get; set; }
        /// <summary>
        /// LeftPercent is 100 minus WeekUsedPercent, for example 100 - 62 = 38.
        /// </summary>
        public double?                      LeftPercent        { get; set; }
        public double?                      HoursToGo          { get; set; }
        /// <summary>
        /// The left percentage spread over the hours to go, for example 38% over 76 h = 0.5 %/h.
        /// </summary>
        public double?                      AllowedPercentPerHour { get; set; }
        public double?                      BurnPercentPerHour { get; set; }
        public string                       BurnText           { get; set; } = "";
        /// <summary>
        /// BurnPercentPerHour minus AllowedPercentPerHour when positive, for example 0.8 - 0.5 =
        /// 0.3 %/h.
        /// </summary>
        public double?                      ShortfallPercentPerHour { get; set; }
        /// <summary>
        /// With a burn above zero, now + LeftPercent / Burn hours; for example 38 / 0.8 = 47.5 h
        /// from now.
        /// </summary>
        public DateTime?                    RunsOutAtUtc       { get; set; }

        /// <summary>
        /// Null when there is not enough data to judge, for example when the burn is unknown.
        /// </summary>
        public bool?                        Lasts              { get; set; }

        public string                       Verdict            { get; set; } = "";
        public string                       VerdictTone        { get; set; } = "";
        public LicensePlanSuggestionDto     Suggestion         { get; set; } = new LicensePlanSuggestionDto();
        public List<LicensePlanChoiceDto>   Choices            { get; set; } = new List<LicensePlanChoiceDto>();
        /// <summary>
        /// Null when there is no what-if to show.
        /// </summary>
        public LicensePlanWhatIfDto?        WhatIf             { get; set; }
        public List<LicensePlanSessionDto>  Sessions           { get; set; } = new List<LicensePlanSessionDto>();
    }

    public sealed class LicensePlanTargetDto
    {
        public string   Id   { get; set; } = "";
        /// <summary>The target label — the chart controls list one per target, nothing hard-coded.</summary>
        public string   Label { get; set; } = "";
        public DateTime AtUtc { get; set; }
    }

    public sealed class LicensePlanSuggestionDto
    {
        public string         Text                 { get; set; } = "";
        public List<string>   SessionIds           { get; set; } = new List<string>();
        /// <summary>
        /// How much the suggested sessions would cut the burn, in percentage points per hour.
        /// </summary>
        public double?        SavesPercentPerHour  { get; set; }
    }

    public sealed class LicenseUsageResponse
    {
        public DateTime               AsOfUtc           { get; set; }
        /// <summary>The account the advisor numbers below are about.</summary>
        public string?                AccountEmail        { get; set; }
        /// <summary>False when the account in focus is nobody's stored usage session — the panel renders the nothing-measured state and EmptyText is the one sentence it shows; the Accounts strip still renders.</summary>
        public bool                   AccountInUse        { get; set; }
        public string?                EmptyText           { get; set; }
        /// <summary>
        /// Filled even when AccountInUse is false, so the account strip still renders.
        /// </summary>
        public List<LicenseUsageAccountChoiceDto> Accounts { get; set; } = new List<LicenseUsageAccountChoiceDto>();

        // --- This computer ---
        public LicenseUsageCalibrationDto Calibration     { get; set; } = new LicenseUsageCalibrationDto();
        /// <summary>
        /// Display text for the unit, as lines.
        /// </summary>
        public List<string>           UnitText            { get; set; } = new List<string>();
        public double?                WeekUsedPercent     { get; set; }
        public DateTime?              WeekResetsAtUtc     { get; set; }
        public double?                BurnPercentPerHour  { get; set; }
        public string                 BurnText            { get; set; } = "";

        // --- Sessions ---
        public List<LicenseUsageSessionDto>     Sessions    { get; set; } = new List<LicenseUsageSessionDto>();

        // --- Missions ---
        public List<LicenseUsageGroupDto>       TopLevel    { get; set; } = new List<LicenseUsageGroupDto>();
        public List<LicenseUsageGroupDto>       Missions    { get; set; } = new List<LicenseUsageGroupDto>();

        // --- Money ---
        public double?                MonthlyPriceUsd     { get; set; }
        /// <summary>
        /// MonthlyPriceUsd / 100 prices one percent of use. For example $200 / 100 = $2 per
        /// percent. Null when no price is set.
        /// </summary>
        public double?                DollarsPerPercent   { get; set; }

    }

    public sealed class LicenseUsageAccountChoiceDto
    {
        public string AccountEmail      { get; set; } = "";
        public string Label             { get; set; } = "";
        /// <summary>
        /// True for the account in focus.
        /// </summary>
        public bool   InUse             { get; set; }
    }

    public sealed class LicenseUsageCalibrationDto
    {
        public string    Text                       { get; set; } = "";
        /// <summary>
        /// When false, the Percent and Weighted figures stay null and Text explains why.
        /// </summary>
        public bool      IsMeasured                 { get; set; }
        /// <summary>
        /// RisePercent / (Weighted / 1,000,000) over FromUtc to ToUtc. For example a 5% rise over
        /// 2,500,000 weighted gives 2 % per million.
        /// </summary>
        public double?   PercentPerMillionWeighted  { get; set; }
        public DateTime? FromUtc                    { get; set; }
        public DateTime? ToUtc                      { get; set; }
        public double?   RisePercent                { get; set; }
        public double?   Weighted                   { get; set; }
    }

    public sealed class LicenseUsageSessionDto
    {
        public string    SessionId                  { get; set; } = "";
        public int?      Number                     { get; set; }
        public Guid?     MissionId                  { get; set; }
        public string?   MissionName                { get; set; }
        public string    Name                       { get; set; } = "";
        public string    TopLevelSessionId          { get; set; } = "";
        public string    MachineName                { get; set; } = "";
        public bool      IsLive                     { get; set; }
        public string?   Model                      { get; set; }
        public string    State                      { get; set; } = "";
        public string    StateText                  { get; set; } = "";
        public string    AgentKind                  { get; set; } = "";

        // --- Running now: the machine's own instruments; null when there is no running stretch ---
        public double?   RateNowPercentPerHour      { get; set; }
        public double?   Last4HoursPercent          { get; set; }
        public double?   SoFarPercent               { get; set; }
        /// <summary>
        /// Not nullable: zero when there is no running stretch.
        /// </summary>
        public double    RunningHours               { get; set; }
        public double?   AveragePercentPerHour      { get; set; }
        public double?   DollarsSoFar               { get; set; }
        /// <summary>
        /// Weighted token counts, the unit that Calibration turns into percentages.
        /// </summary>
        public double    WeightedLastHour           { get; set; }
        public double    WeightedLast4Hours         { get; set; }
        public double    WeightedSoFar              { get; set; }

        /// <summary>First reading the recorder has of the session.</summary>
        public DateTime  StartedAtUtc               { get; set; }
        /// <summary>The newest reading the recorder has of the session — "live or last recorded".</summary>
        public DateTime  LastSeenAtUtc              { get; set; }
    }

    public sealed class LicenseUsageGroupDto
    {
        /// <summary>
        /// Null for a group that has no id, such as sessions outside any mission.
        /// </summary>
        public string?        Id                       { get; set; }
        public int?           Number                   { get; set; }
        public string         Label                    { get; set; } = "";
        public List<string>   SessionIds               { get; set; } = new List<string>();
        /// <summary>The subset of SessionIds that are currently running ("Of which running now").</summary>
        public List<string>   LiveSessionIds           { get; set; } = new List<string>();
        /// <summary>Null for a mission with nothing live.</summary>
        public double?        RateNowPercentPerHour    { get; set; }
        /// <summary>Null for a mission with nothing live.</summary>
        public double?        Last4HoursPercent        { get; set; }
        /// <summary>
        /// Unlike the rate, this may be present for a mission with nothing live.
        /// </summary>
        public double?        SoFarPercent             { get; set; }
        public double?        DollarsSoFar             { get; set; }
    }

    public sealed class LicensePriceRequest
    {
        /// <summary>Null clears it — the dashboard then shows percentages only.</summary>
        public double?   MonthlyPriceUsd { get; set; }
        /// <summary>
        /// A price is set per account.
        /// </summary>
        public string    AccountEmail    { get; set; } = "";
    }

    public sealed class LicensePriceResponse
    {
        /// <summary>
        /// The price now stored after the change, so null confirms a clear.
        /// </summary>
        public double? MonthlyPriceUsd { get; set; }
        public string  AccountEmail    { get; set; } = "";
    }

    /// <summary>One plan choice.</summary>
    public sealed class LicensePlanChoiceDto { }

    /// <summary>One session on the plan.</summary>
    public sealed class LicensePlanSessionDto { }

    /// <summary>The plan's what-if.</summary>
    public sealed class LicensePlanWhatIfDto { }
}

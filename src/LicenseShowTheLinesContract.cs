/*
 * Data-only shapes for the gateway's machine journal, switch-now requests and answers, forgetting
 * a machine, the alarm list, the fire drill and the test-usage toggle; no type here has behaviour.
 * A journal page wraps a list of LicenseLogEntryDto plus paging fields, and the forget-machine
 * answer carries a single one of those same entries. A switch-now answer splits its machines into
 * those asked (Switches) and those not asked (Skipped). The fire-drill answer wraps an attention
 * line that has no members.
 */
using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    /// <summary>One page of a machine's journal, with the cursor for the next page.</summary>
    public sealed class LicenseLogResponse
    {
        public DateTime                  AsOfUtc    { get; set; }
        /// <summary>
        /// IsEmpty and EmptyText let a page with no entries carry its own sentence, so the client
        /// does not have to compose one from an empty Entries list.
        /// </summary>
        public bool                      IsEmpty    { get; set; }
        public string?                   EmptyText  { get; set; }
        public bool                      HasMore    { get; set; }
        public string?                   NextCursor { get; set; }
        /// <summary>
        /// The initializer gives a non-null list, so a response built without entries still has
        /// Entries to iterate.
        /// </summary>
        public List<LicenseLogEntryDto>  Entries    { get; set; } = new List<LicenseLogEntryDto>();
    }

    /// <summary>
    /// One line of a machine's journal, composed by the server. The web client renders these and
    /// decides nothing.
    /// </summary>
    public sealed class LicenseLogEntryDto
    {
        public string    EntryId              { get; set; } = "";
        /// <summary>
        /// Codes travel next to their display words (Kind/KindText, Why/WhyText,
        /// State/StateText/StateTone, ReasonCode/ReasonText), so the client shows the text fields
        /// and need not interpret the codes.
        /// </summary>
        public string    Kind                 { get; set; } = "";
        public string    KindText             { get; set; } = "";
        public DateTime  AtUtc                { get; set; }
        public string?   MachineId            { get; set; }
        public string    MachineName          { get; set; } = "";
        public string    OsUser               { get; set; } = "";
        public string    Label                { get; set; } = "";
        public string    FromAccountEmail     { get; set; } = "";
        public string    ToAccountEmail       { get; set; } = "";
        /// <summary>
        /// Why may be null while WhyText defaults to "", so an entry without a reason still renders
        /// an empty string.
        /// </summary>
        public string?   Why                  { get; set; }
        public string    WhyText              { get; set; } = "";
        public bool      IsOpen               { get; set; }
        public string    State                { get; set; } = "";
        public string    StateText            { get; set; } = "";
        public string    StateTone            { get; set; } = "";
        public string?   ReasonCode           { get; set; }
        public string?   ReasonText           { get; set; }
        public string?   Message              { get; set; }
        public string    Summary              { get; set; } = "";
        public int       SendCount            { get; set; }
        public DateTime? LastSentAtUtc        { get; set; }
        /// <summary>
        /// These timing fields are nullable, whereas LicenseSwitchResult carries StartedAtUtc,
        /// FinishedAtUtc and ExchangeMilliseconds as non-null values; an entry with no machine
        /// report can leave them unset.
        /// </summary>
        public DateTime? StartedOnMachineAtUtc  { get; set; }
        public DateTime? FinishedOnMachineAtUtc { get; set; }
        public int?      ExchangeMilliseconds { get; set; }
        public DateTime? FinishedAtUtc        { get; set; }
        public DateTime? HeldUntilUtc         { get; set; }
        public string?   TimingText           { get; set; }
        /// <summary>
        /// Being nullable, this can stay null and remain distinct from a reported false.
        /// </summary>
        public bool?     VerifiedByUsageRead  { get; set; }
        public string?   VerifiedText         { get; set; }
    }

    /// <summary>
    /// Every property is a nullable string, so a field missing from the posted body stays null
    /// rather than defaulting to "" as the machine-bound request types do.
    /// </summary>
    public sealed class LicenseSwitchNowRequest
    {
        public string? AccountEmail       { get; set; }
        public string? TargetAccountEmail { get; set; }
    }

    /// <summary>
    /// Unlike the plain switch-now request, this one names a machine and the account expected on
    /// it.
    /// </summary>
    public sealed class LicenseMachineSwitchNowRequest
    {
        public string? MachineId            { get; set; }
        public string? ExpectedAccountEmail { get; set; }
        public string? TargetAccountEmail   { get; set; }
    }

    public sealed class LicenseForgetMachineRequest
    {
        public string? MachineId { get; set; }
    }

    public sealed class LicenseForgetMachineResponse
    {
        /// <summary>
        /// Text is a sentence for display, and Entry starts as a new LicenseLogEntryDto, so it is
        /// never null unless a caller assigns null.
        /// </summary>
        public string                Text  { get; set; } = "";
        public LicenseLogEntryDto    Entry { get; set; } = new LicenseLogEntryDto();
    }

    public sealed class LicenseSwitchNowResponse
    {
        /// <summary>
        /// TargetAccountEmail can be null here, unlike LicenseSwitchRequest, where it defaults to
        /// "".
        /// </summary>
        public string                              Text              { get; set; } = "";
        public string?                             TargetAccountEmail { get; set; }
        /// <summary>
        /// Switches and Skipped are separate lists, so a machine that was never asked does not look
        /// like one that was asked and did not answer.
        /// </summary>
        public List<LicenseSwitchNowMachineDto>    Switches          { get; set; } = new List<LicenseSwitchNowMachineDto>();
        public List<LicenseSwitchNowSkippedDto>    Skipped           { get; set; } = new List<LicenseSwitchNowSkippedDto>();
    }

    public sealed class LicenseSwitchNowMachineDto
    {
        public string   SwitchId    { get; set; } = "";
        public string   EntryId     { get; set; } = "";
        public string   MachineName { get; set; } = "";
        public string   OsUser      { get; set; } = "";
        public string   Label       { get; set; } = "";
        public string   State       { get; set; } = "";
        public string   StateText   { get; set; } = "";
        public string   StateTone   { get; set; } = "";
        public string   Summary     { get; set; } = "";
    }

    /// <summary>Not asked because the request could not possibly succeed — no report file, an
    /// empty spare sign-in — which is a different answer from a machine asked and timed out.</summary>
    public sealed class LicenseSwitchNowSkippedDto
    {
        public string MachineName { get; set; } = "";
        public string OsUser      { get; set; } = "";
        public string Label       { get; set; } = "";
        public string Why         { get; set; } = "";
    }

    public sealed class LicenseAlarmsResponse
    {
        public DateTime                AsOfUtc    { get; set; }
        /// <summary>
        /// Count is sent separately from the Alarms list; Summary, LinkText and Tone are nullable
        /// and can be left unset.
        /// </summary>
        public int                     Count      { get; set; }
        public string?                 Summary    { get; set; }
        public string?                 LinkText   { get; set; }
        public string?                 Tone       { get; set; }
        public List<LicenseAlarmDto>   Alarms     { get; set; } = new List<LicenseAlarmDto>();
    }

    public sealed class LicenseAlarmDto
    {
        public string    AlarmId      { get; set; } = "";
        public string    Kind         { get; set; } = "";
        public string    Text         { get; set; } = "";
        public string    Tone         { get; set; } = "";
        public string?   MachineName  { get; set; }
        public string?   AccountEmail { get; set; }
        public DateTime  OpenedAtUtc  { get; set; }
    }

    public sealed class LicenseFireDrillResponse
    {
        /// <summary>
        /// Null when the drill has no attention line; LicenseFireDrillAttentionDto declares no
        /// members.
        /// </summary>
        public LicenseFireDrillAttentionDto? Line { get; set; }
    }

    public sealed class LicenseTestUsageRequest
    {
        public string? MachineId { get; set; }
    }

    /// <summary>
    /// Text is shown verbatim.
    /// </summary>
    public sealed class LicenseTestUsageResponse
    {
        /// <summary>
        /// Text is the sentence the client shows; IsOn, MachineId and Percent travel with it.
        /// </summary>
        public string  Text      { get; set; } = "";
        public bool    IsOn      { get; set; }
        public string? MachineId { get; set; }
        /// <summary>
        /// Percent is a double, with no range enforced here.
        /// </summary>
        public double  Percent   { get; set; }
    }

    /// <summary>The fire drill's attention line.</summary>
    public sealed class LicenseFireDrillAttentionDto { }
}

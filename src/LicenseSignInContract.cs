using System;
using System.Collections.Generic;

namespace CcDirector.Gateway.Contracts
{
    public sealed class LicenseApproversResponse
    {
        public DateTime                  AsOfUtc    { get; set; }
        /// <summary>
        /// When true, EmptyText is the sentence shown and Approvers is empty.
        /// </summary>
        public bool                      IsEmpty    { get; set; }
        public string?                   EmptyText  { get; set; }
        public List<LicenseApproverDto>  Approvers  { get; set; } = new List<LicenseApproverDto>();
    }

    /// <summary>
    /// One row of the approvers card (§14). Every display string comes from the gateway's own
    /// vocabulary — the client never keys on codes (§1).
    /// </summary>
    public sealed class LicenseApproverDto
    {
        public string  AccountEmail      { get; set; } = "";
        public string  MachineName       { get; set; } = "";
        public string  OsUser            { get; set; } = "";
        public string  Label             { get; set; } = "";
        /// <summary>
        /// Status and State are codes. The client shows StatusText and HealthText instead.
        /// </summary>
        public string  Status            { get; set; } = "";
        /// <summary>"this machine" (the asking machine IS the approver) / "another machine".</summary>
        public string  StatusText        { get; set; } = "";
        public string  StatusTone        { get; set; } = "";
        /// <summary>The one sentence that explains the status.</summary>
        public string  Text              { get; set; } = "";
        public string  Source            { get; set; } = "";
        public string  SourceText        { get; set; } = "";
        public string  State             { get; set; } = "";
        public string  HealthText        { get; set; } = "";

        // --- Changeable ---
        public string? MachineId         { get; set; }
        public string  BrowserProfile    { get; set; } = "";
        /// <summary>
        /// The readable name of the profile, when known. BrowserProfile is the value sent back in
        /// LicenseSetApproverRequest.
        /// </summary>
        public string? BrowserProfileName { get; set; }
        /// <summary>
        /// Whether an approval could be asked of this row right now.
        /// </summary>
        public bool    CanApproveNow     { get; set; }
        /// <summary>"Checked open" / "…signed out" / "Checked …ago · signed out" — null when never checked.</summary>
        public string? ReachText         { get; set; }
        /// <summary>
        /// Null when never checked, matching a null ReachText.
        /// </summary>
        public DateTime? CheckedAtUtc    { get; set; }
        /// <summary>What to do next on this row, when a specific fix is known.</summary>
        public string? WhatToDo          { get; set; }
    }

    /// <summary>
    /// The web may (re)point an account's approver at a machine and browser profile.
    /// </summary>
    public sealed class LicenseSetApproverRequest
    {
        public string AccountEmail   { get; set; } = "";
        /// <summary>
        /// The machine is named by name plus OS user, not by id.
        /// </summary>
        public string MachineName    { get; set; } = "";
        public string OsUser         { get; set; } = "";
        public string BrowserProfile { get; set; } = "";
    }

    public sealed class LicenseApproverRemovedResponse
    {
        /// <summary>False when the account had nothing to remove.</summary>
        public bool   Removed      { get; set; }
        public string AccountEmail { get; set; } = "";
        /// <summary>The journal line — the row reloads beside it.</summary>
        public string Text         { get; set; } = "";
    }
}
